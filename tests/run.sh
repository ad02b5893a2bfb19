#!/usr/bin/env bash
# Builds everything, starts the stand-in servers and runs every test assembly under Xvfb;
# ends with the line "N passed, N failed".
set -u
cd "$(dirname "$0")/.."
root=$(pwd)
dotnet build ZenriTia.slnx -nologo -v q -clp:ErrorsOnly || { echo "0 passed, 1 failed"; exit 1; }
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export MONO_IOMAP=all

servers=""
if [ -f stubs/Servers/bin/Debug/StandInServers.exe ]; then
    mkdir -p stubs-data && mono stubs/Servers/bin/Debug/StandInServers.exe >stubs-data/servers.log 2>&1 &
    servers=$!
    sleep 2
fi

passed=0; failed=0
for dll in tests/*/bin/Debug/*.Tests.dll; do
    out=$(cd "$(dirname "$dll")" && xvfb-run -a mono "$runner" "$(basename "$dll")" -noshadow 2>&1)
    echo "$out"
    line=$(echo "$out" | grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+" | tail -1)
    if [ -z "$line" ]; then failed=$((failed + 1)); continue; fi
    total=$(echo "$line" | sed -E 's/.*Total: ([0-9]+).*/\1/')
    errors=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
    fails=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
    skipped=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
    passed=$((passed + total - fails - skipped))
    failed=$((failed + fails + errors))
done
[ -n "$servers" ] && kill "$servers" 2>/dev/null
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]

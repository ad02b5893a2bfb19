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
    out=$(cd "$(dirname "$dll")" && xvfb-run -a mono "$runner" "$(basename "$dll")" -noshadow -verbose 2>&1)
    echo "$out" | grep -v "\[STARTING\]\|\[FINISHED\]"
    # Counted per test, so that a crash of Mono after the last test still leaves the counts.
    finished=$(echo "$out" | grep -c "\[FINISHED\]")
    fails=$(echo "$out" | grep -c "\[FAIL\]")
    passed=$((passed + finished - fails))
    failed=$((failed + fails))
    echo "$out" | grep -q "^  Finished: " || failed=$((failed + 1))
done
[ -n "$servers" ] && kill "$servers" 2>/dev/null
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]

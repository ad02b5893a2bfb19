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
# One display for all test runs (the forms need one); waits until it takes connections.
Xvfb :97 -screen 0 1600x1000x24 -ac >/dev/null 2>&1 &
xvfb=$!
export DISPLAY=:97
servers=""
# Xvfb is waited for too: a next run's display can't start while this one still holds :97.
stop() { [ -n "$servers" ] && kill "$servers" 2>/dev/null && wait "$servers" 2>/dev/null; kill "$xvfb" 2>/dev/null && wait "$xvfb" 2>/dev/null; }
trap stop EXIT
for i in $(seq 1 300); do [ -S /tmp/.X11-unix/X97 ] && break; sleep 0.1; done

# The stand-in servers, started directly so that $! is their own process; waits until each port answers.
if [ -f stubs/Servers/bin/Debug/StandInServers.exe ]; then
    mkdir -p stubs-data
    mono stubs/Servers/bin/Debug/StandInServers.exe >stubs-data/servers.log 2>&1 &
    servers=$!
    for port in 21212 21213 21214; do
        for i in $(seq 1 300); do (exec 3<>"/dev/tcp/127.0.0.1/$port") 2>/dev/null && break; sleep 0.1; done
    done
fi

passed=0; failed=0
# Each test class runs in a runner of its own: one class's screens can't then disturb the next.
# An argument runs only the test classes whose name starts with it (e.g. "Complaint").
for file in tests/*.Tests/${1:-}*Tests.cs; do
    [ -f "$file" ] || continue
    project=$(basename "$(dirname "$file")")
    class="$project.$(basename "$file" .cs)"
    # A second try only when the runner could not reach the display that a killed runner held.
    for try in 1 2; do
        log=$(mktemp)
        (cd "tests/$project/bin/Debug" && exec mono "$runner" "$project.dll" -noshadow -verbose -class "$class") >"$log" 2>&1 &
        run=$!
        # Mono may hang while it unloads the tests' domain after the last test: stop it then.
        for i in $(seq 1 600); do kill -0 "$run" 2>/dev/null && ! grep -q "^  Finished: " "$log" || break; sleep 2; done
        for i in $(seq 1 10); do kill -0 "$run" 2>/dev/null || break; sleep 2; done
        kill "$run" 2>/dev/null && wait "$run" 2>/dev/null
        out=$(cat "$log"); rm -f "$log"
        echo "$out" | grep -q "Could not open display" || break
    done
    echo "$out" | grep -v "\[STARTING\]\|\[FINISHED\]\|xUnit.net Console\|Discover"
    # Counted per test, so that a crash of Mono after the last test still leaves the counts.
    finished=$(echo "$out" | grep -c "\[FINISHED\]")
    fails=$(echo "$out" | grep -c "\[FAIL\]")
    passed=$((passed + finished - fails))
    failed=$((failed + fails))
    echo "$out" | grep -q "^  Finished: " || failed=$((failed + 1))
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]

#!/usr/bin/env bash
# The test command: a throwaway MariaDB on port 3307 with the schema, Xvfb when there is no
# display, build, then the xunit tests under Mono. Last line: "N passed, N failed".
set -u
cd "$(dirname "$0")"
tmp=$(mktemp -d)
pids=()
cleanup() { kill "${pids[@]}" 2>/dev/null; wait 2>/dev/null; rm -rf "$tmp"; }
trap cleanup EXIT

pids+=("$(db/server.sh "$tmp/db" 3307)") || { echo "0 passed, 1 failed"; exit 1; }
if [ -z "${DISPLAY:-}" ]; then
  for n in $(seq 90 99); do [ -e /tmp/.X11-unix/X$n ] || break; done
  Xvfb ":$n" -screen 0 1280x1024x24 >/dev/null 2>&1 &
  pids+=($!)
  export DISPLAY=":$n"
  sleep 1
fi

dotnet build example/RobotAgent -nologo -v q && dotnet build tests/DayCare.Tests -nologo -v q || { echo "0 passed, 1 failed"; exit 1; }
runner=$(find "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48" -name xunit.console.exe | head -n 1)
mono "$runner" tests/DayCare.Tests/bin/Debug/net48/DayCare.Tests.dll | tee "$tmp/out"
rc=${PIPESTATUS[0]}
summary=$(grep -E 'Total: [0-9]+' "$tmp/out" | tail -n 1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
if [ -z "$summary" ]; then total=0 failed=1 errors=0 skipped=0; fi
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
[ "$rc" = 0 ] && [ "$((failed + errors))" = 0 ] && [ "$total" -gt 0 ]

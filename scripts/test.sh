#!/usr/bin/env bash
# Builds the solution and runs the tests under Mono; needs a display (run it inside xvfb-run) and
# the database that scripts/db.sh starts.
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build Payroll.sln -nologo -v q -clp:ErrorsOnly
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe)
log=$(mktemp)
rc=0
MONO_IOMAP=all mono "$runner" bin/Payroll.Tests/Payroll.Tests.dll -parallel none -noshadow "$@" | tee "$log" || rc=$?
# The runner's closing line, also as "N passed, N failed, N skipped".
sed -nE 's/.*Total: ([0-9]+), Errors: [0-9]+, Failed: ([0-9]+), Skipped: ([0-9]+).*/\1 \2 \3/p' "$log" | tail -n 1 |
    while read -r total failed skipped; do echo "$((total - failed - skipped)) passed, $failed failed, $skipped skipped"; done
rm -f "$log"
exit "$rc"

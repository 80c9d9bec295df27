#!/usr/bin/env bash
# Builds the program and its tests, starts the stand-ins (stubs/sqlserver/start.sh) and runs the tests under Mono
# and Xvfb; ends with "N passed, N failed" from the runner's summary and a non-zero exit code when a test fails.
set -euo pipefail
cd "$(dirname "$0")/.."
# One run at a time on this machine: every run reloads the one stand-in database.
exec 9>/tmp/pulpitlogistyka-tests.lock
flock 9
bash stubs/sqlserver/start.sh
dotnet build tests/PulpitLogistyka.Tests -nologo -v q -clp:ErrorsOnly
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
set +e
LANG=pl_PL.UTF-8 MONO_IOMAP=all timeout 1800 xvfb-run -a mono "$runner" tests/PulpitLogistyka.Tests/bin/Debug/net48/PulpitLogistyka.Tests.dll -noappdomain -parallel none "$@" | tee /tmp/xunit.out
rc=${PIPESTATUS[0]}
set -e
summary=$(grep -E 'Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+' /tmp/xunit.out | tail -1)
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
echo "$((total - failed - errors - skipped)) passed, $((failed + errors)) failed"
exit $rc

#!/usr/bin/env bash
# Starts the stand-ins (PostgreSQL with the stand-in ERP database, the SQL Server front) and the program under Mono,
# in a virtual X display when there is no display.
set -euo pipefail
cd "$(dirname "$0")"
bash stubs/sqlserver/start.sh
dotnet build src -nologo -v q -clp:ErrorsOnly
export LANG=pl_PL.UTF-8 MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
  exec mono src/bin/Debug/net48/PulpitLogistyka.exe
else
  exec xvfb-run -a mono src/bin/Debug/net48/PulpitLogistyka.exe
fi

#!/bin/bash
# Starts the SQL Server stand-in: PostgreSQL 15 with a fresh database cdnxl (schema.sql, then seed.sql) and the
# TDS front on 127.0.0.1:${TDS_PORT:-14330}. Run as root; safe to run again (it reloads the database).
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
SCHEMA="${SCHEMA:-$here/schema.sql}"
SEED="${SEED:-$here/seed.sql}"
PORT="${TDS_PORT:-14330}"
LOG="${TDS_LOG:-/tmp/tdsserver.log}"
pgsql() { PGOPTIONS="-c client_min_messages=warning" runuser -u postgres -- psql -q -v ON_ERROR_STOP=1 -d postgres "$@"; }

pg_lsclusters | grep '^15 *main .*online' >/dev/null || pg_ctlcluster 15 main start 9>&-
pgsql -tAc "select 1 from pg_roles where rolname = 'pulpit'" | grep 1 >/dev/null ||
  pgsql -c "create role pulpit login superuser password 'pulpit'"
pgsql -c "drop database if exists cdnxl with (force)" -c "create database cdnxl owner pulpit"
for f in "$SCHEMA" "$SEED"; do
  PGPASSWORD=pulpit psql -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U pulpit -d cdnxl -f "$f" >/dev/null
done

cd "$here/TdsServer"
export DOTNET_NOLOGO=1 DOTNET_CLI_TELEMETRY_OPTOUT=1
out=$(dotnet build -c Release -v q 2>&1) || { echo "$out" >&2; exit 1; }
pidfile=/tmp/tdsserver.pid
old=$(cat "$pidfile" 2>/dev/null || true)
if [ -n "$old" ] && grep -qs TdsServer "/proc/$old/cmdline"; then kill "$old"; sleep 0.5; fi
nohup dotnet bin/Release/net10.0/TdsServer.dll "$PORT" "Host=127.0.0.1;Username=pulpit;Password=pulpit;Database=cdnxl" \
  </dev/null >"$LOG" 2>&1 9>&- &
pid=$!
echo $pid >"$pidfile"
for _ in $(seq 100); do
  kill -0 $pid 2>/dev/null || break
  if (exec 3<>"/dev/tcp/127.0.0.1/$PORT") 2>/dev/null; then echo "TDS front on 127.0.0.1:$PORT (log $LOG)"; exit 0; fi
  sleep 0.2
done
echo "TDS front did not start, see $LOG" >&2; exit 1

#!/bin/bash
# Stops the SQL Server stand-in and PostgreSQL started by scripts/db-start.sh. Idempotent.
cd "$(dirname "$0")/.."
PGBIN=${ECELL_PG_BIN:-/usr/lib/postgresql/15/bin}
if [ -f .run/sqlserver.pid ]; then kill "$(cat .run/sqlserver.pid)" 2>/dev/null; rm -f .run/sqlserver.pid; fi
if [ -f .pgdata/PG_VERSION ]; then
  if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$PGBIN/pg_ctl" -D .pgdata -m fast stop >/dev/null 2>&1; else "$PGBIN/pg_ctl" -D .pgdata -m fast stop >/dev/null 2>&1; fi
fi
exit 0

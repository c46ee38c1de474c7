#!/bin/bash
# Stops the SQL Server stand-in and PostgreSQL started by scripts/db-start.sh. Idempotent.
cd "$(dirname "$0")/.."
PGBIN=${ECELL_PG_BIN:-$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)}
if [ -f .run/sqlserver.pid ]; then
  pid=$(cat .run/sqlserver.pid); kill "$pid" 2>/dev/null
  for i in $(seq 40); do kill -0 "$pid" 2>/dev/null || break; sleep 0.25; done
  rm -f .run/sqlserver.pid
fi
PGDATA=$PWD/.pgdata
[ -f "$PGDATA/PG_VERSION" ] || PGDATA=/var/tmp/ecell-$(echo "$PWD" | md5sum | cut -c1-8)/pgdata
if [ -f "$PGDATA/PG_VERSION" ]; then
  if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$PGBIN/pg_ctl" -D "$PGDATA" -m fast stop >/dev/null 2>&1; else "$PGBIN/pg_ctl" -D "$PGDATA" -m fast stop >/dev/null 2>&1; fi
fi
exit 0

#!/bin/bash
# Starts PostgreSQL (cluster in .pgdata, created with the database ECell from db/*.sql on first use) and the
# SQL Server stand-in (stubs/SqlServer) on 127.0.0.1. Idempotent. Ports: ECELL_PG_PORT (54330), ECELL_SQL_PORT (14330).
# --reset drops the database ECell first, so that it is created again from db/*.sql.
set -e
cd "$(dirname "$0")/.."
ROOT=$PWD PGBIN=${ECELL_PG_BIN:-$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)} PGDATA=$PWD/.pgdata RUN=$PWD/.run
export ECELL_PG_PORT=${ECELL_PG_PORT:-54330} ECELL_SQL_PORT=${ECELL_SQL_PORT:-14330} ECELL_PG_BIN=$PGBIN
mkdir -p "$RUN"
aspg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
# Where user postgres cannot enter the checkout (a clone under /root, say), the cluster lives in /var/tmp.
aspg test -x "$ROOT" || PGDATA=/var/tmp/ecell-$(echo "$ROOT" | md5sum | cut -c1-8)/pgdata
if [ ! -f "$PGDATA/PG_VERSION" ]; then
  mkdir -p "$PGDATA"; [ "$(id -u)" = 0 ] && chown postgres: "$PGDATA" && { [ "$PGDATA" = "$ROOT/.pgdata" ] || chown postgres: "$(dirname "$PGDATA")"; }
  aspg "$PGBIN/initdb" -D "$PGDATA" -U postgres -A trust -E UTF8 --locale=C.UTF-8 >/dev/null
fi
if ! aspg "$PGBIN/pg_ctl" -D "$PGDATA" status >/dev/null 2>&1; then
  aspg "$PGBIN/pg_ctl" -D "$PGDATA" -l "$PGDATA/server.log" -w -o "-p $ECELL_PG_PORT -k $PGDATA -c listen_addresses=127.0.0.1" start >/dev/null
fi
PSQL="psql -h 127.0.0.1 -p $ECELL_PG_PORT -U postgres -v ON_ERROR_STOP=1 -q"
if ! $PSQL -d postgres -c 'SELECT 1' >/dev/null 2>&1; then # running, but not reachable from here (another network namespace)
  aspg "$PGBIN/pg_ctl" -D "$PGDATA" -m fast -w stop >/dev/null
  aspg "$PGBIN/pg_ctl" -D "$PGDATA" -l "$PGDATA/server.log" -w -o "-p $ECELL_PG_PORT -k $PGDATA -c listen_addresses=127.0.0.1" start >/dev/null
fi
[ "${1:-}" = --reset ] && $PSQL -d postgres -c 'DROP DATABASE IF EXISTS "ECell" WITH (FORCE)'
for db in master ECell; do
  if [ -z "$($PSQL -d postgres -tAc "SELECT 1 FROM pg_database WHERE datname = '$db'")" ]; then
    $PSQL -d postgres -c "CREATE DATABASE \"$db\""
    if ! { $PSQL -d "$db" -f stubs/SqlServer/compat.sql && { [ $db = master ] || for f in db/*.sql; do [ -e "$f" ] || continue; $PSQL -d "$db" -f "$f" || exit 1; done; }; }; then
      $PSQL -d postgres -c "DROP DATABASE \"$db\""; echo "db-start: loading $db failed" >&2; exit 1
    fi
  fi
done
EXE=stubs/SqlServer/bin/Debug/net48/SqlServer.exe
[ -f $EXE ] || dotnet build stubs/SqlServer/SqlServer.csproj -nologo -v q >"$RUN/build.log" 2>&1 || { cat "$RUN/build.log" >&2; exit 1; }
if ! { [ -f "$RUN/sqlserver.pid" ] && kill -0 "$(cat "$RUN/sqlserver.pid")" 2>/dev/null; }; then
  MONO_IOMAP=all nohup mono --debug $EXE >"$RUN/sqlserver.log" 2>&1 </dev/null &
  echo $! >"$RUN/sqlserver.pid"
fi
for i in $(seq 60); do (echo >/dev/tcp/127.0.0.1/$ECELL_SQL_PORT) 2>/dev/null && { echo "SQL Server stand-in on 127.0.0.1,$ECELL_SQL_PORT (PostgreSQL $ECELL_PG_PORT)"; exit 0; }; sleep 0.5; done
echo "db-start: the stand-in did not start; see $RUN/sqlserver.log" >&2; exit 1

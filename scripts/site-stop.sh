#!/bin/bash
# Stops nginx, the FastCGI Mono server and Xvfb started by scripts/site-start.sh, then the database (scripts/db-stop.sh).
cd "$(dirname "$0")/.."
RUN=$PWD/.run
for p in nginx fastcgi xvfb; do
  if [ -f "$RUN/$p.pid" ]; then
    pid=$(cat "$RUN/$p.pid"); kill "$pid" 2>/dev/null
    for i in $(seq 20); do kill -0 "$pid" 2>/dev/null || break; sleep 0.25; done
    rm -f "$RUN/$p.pid"
  fi
done
[ -n "$ECELL_NO_DB" ] || scripts/db-stop.sh

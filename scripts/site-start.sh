#!/bin/bash
# Starts the database (scripts/db-start.sh), an X display (Xvfb, for the WinForms Cell stand-in used on the server),
# the web site under Mono (fastcgi-mono-server4, FastCGI on 127.0.0.1:ECELL_FCGI_PORT, 9080) and nginx in front of it
# (address: the listen line of scripts/site-nginx.conf, 127.0.0.1:8080). Builds the site if site/bin is empty. Idempotent.
set -e
cd "$(dirname "$0")/.."
ROOT=$PWD RUN=$PWD/.run FCGI=${ECELL_FCGI_PORT:-9080} DISP=${ECELL_DISPLAY:-:88}
mkdir -p "$RUN"
[ -n "$ECELL_NO_DB" ] || scripts/db-start.sh
[ -f site/bin/ECellWeb.dll ] || scripts/site-build.sh
alive() { [ -f "$RUN/$1.pid" ] && kill -0 "$(cat "$RUN/$1.pid")" 2>/dev/null; }
if ! alive xvfb && [ ! -e "/tmp/.X11-unix/X${DISP#:}" ]; then
  nohup Xvfb "$DISP" -screen 0 1280x1024x24 -nolisten tcp >"$RUN/xvfb.log" 2>&1 </dev/null &
  echo $! >"$RUN/xvfb.pid"
fi
if ! alive fastcgi; then
  mkdir -p site/App_Data/cells
  # Run from site/: the relative SavePath of web.config (App_Data/cells/) is the site's.
  (cd site && DISPLAY=$DISP MONO_IOMAP=all exec nohup fastcgi-mono-server4 /applications=/:"$ROOT/site" /socket=tcp:127.0.0.1:$FCGI \
    /loglevels=Standard /printlog=true >"$RUN/fastcgi.log" 2>&1 </dev/null) &
  echo $! >"$RUN/fastcgi.pid"
fi
sed -e "s|@ROOT@|$ROOT|g" -e "s|@RUN@|$RUN|g" -e "s|@FCGI@|$FCGI|g" scripts/site-nginx.conf >"$RUN/nginx.conf"
ADDR=$(sed -n 's/^ *listen \([0-9.:]*\);/\1/p' scripts/site-nginx.conf)
if ! alive nginx; then nginx -c "$RUN/nginx.conf" -p "$RUN"; fi
for i in $(seq 60); do (echo >/dev/tcp/127.0.0.1/$FCGI) 2>/dev/null && (echo >/dev/tcp/${ADDR%:*}/${ADDR#*:}) 2>/dev/null \
  && { echo "Web site on http://$ADDR/login.aspx (logs in $RUN)"; exit 0; }; sleep 0.5; done
echo "site-start: the site did not start; see $RUN/fastcgi.log and $RUN/nginx-error.log" >&2; exit 1

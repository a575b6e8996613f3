#!/bin/bash
# Starts the application: PostgreSQL (and the database, when missing), fastcgi-mono-server4 on
# 127.0.0.1:9000 and nginx on 127.0.0.1:8080. Build first with scripts/build.sh.
set -e
root="$(cd "$(dirname "$0")/.." && pwd)"
run="$root/.run"
bash "$root/scripts/db.sh" hopscotch
mkdir -p "$run" "$root/src/Files/Temp" "$root/src/App_Data/Logs"
[ -f "$run/nginx.pid" ] && kill "$(cat "$run/nginx.pid")" 2>/dev/null || true
[ -f "$run/fastcgi.pid" ] && kill "$(cat "$run/fastcgi.pid")" 2>/dev/null || true
sleep 1
sed -e "s|@ROOT@|$root/src|g" -e "s|@RUN@|$run|g" "$root/scripts/nginx.conf" > "$run/nginx.conf"
MONO_IOMAP=all nohup fastcgi-mono-server4 /applications=/:"$root/src"/ /socket=tcp:127.0.0.1:9000 \
    > "$run/fastcgi.log" 2>&1 &
echo $! > "$run/fastcgi.pid"
nginx -c "$run/nginx.conf"
echo "Hopscotch: http://127.0.0.1:8080/"

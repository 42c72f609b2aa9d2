#!/usr/bin/env bash
# Starts the site: builds it, creates the database from App_Data/schema.sql and seed.sql when it is
# missing, and runs fastcgi-mono-server4 behind nginx on 127.0.0.1.
#   ./start.sh [PORT]        start (PORT, else the setting CYLERIO_PORT, else 8080)
#   ./start.sh stop [PORT]   stop the site started on that port
set -euo pipefail
cd "$(dirname "$0")"
root="$PWD/CyleRio.Web/src"
if [ "${1:-}" = "stop" ]; then
  port="${2:-${CYLERIO_PORT:-8080}}"
  run="/tmp/cyleriosite-$port"
  [ -f "$run/nginx.pid" ] && kill "$(cat "$run/nginx.pid")" 2>/dev/null || true
  [ -f "$run/mono.pid" ] && kill "$(cat "$run/mono.pid")" 2>/dev/null || true
  rm -rf "$run"
  exit 0
fi
port="${1:-${CYLERIO_PORT:-8080}}"
run="/tmp/cyleriosite-$port"
export MONO_IOMAP=all
dotnet build CyleRio.Web/CyleRio.Web.csproj -nologo -v q
if [ ! -f "$root/App_Data/cyle.db" ]; then
  cat "$root/App_Data/schema.sql" "$root/App_Data/seed.sql" | sqlite3 "$root/App_Data/cyle.db"
fi
mkdir -p "$run"
cat > "$run/nginx.conf" <<CONF
worker_processes 1;
pid $run/nginx.pid;
error_log $run/nginx-error.log;
events { worker_connections 64; }
http {
  access_log off;
  client_max_body_size 10m;
  client_body_temp_path $run/body;
  fastcgi_temp_path $run/fastcgi;
  proxy_temp_path $run/proxy;
  server {
    listen 127.0.0.1:$port;
    root $root;
    location / {
      include /etc/nginx/fastcgi_params;
      fastcgi_param PATH_INFO "";
      fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
      fastcgi_pass unix:$run/fastcgi.sock;
    }
  }
}
CONF
nohup fastcgi-mono-server4 /applications=/:"$root" /socket=unix:"$run/fastcgi.sock" > "$run/mono.log" 2>&1 &
echo $! > "$run/mono.pid"
nginx -c "$run/nginx.conf"
for i in $(seq 1 60); do
  [ -S "$run/fastcgi.sock" ] && break
  sleep 0.5
done
chmod 777 "$run/fastcgi.sock" 2>/dev/null || true
echo "The site runs at http://127.0.0.1:$port/"

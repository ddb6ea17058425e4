#!/usr/bin/env bash
# Builds the program, starts the stand-ins it needs on this machine, then the web host
# (fastcgi-mono-server4 behind nginx) and prints the address. Ctrl-C stops everything.
set -euo pipefail
cd "$(dirname "$0")"
root=$(pwd)
state="$root/run"
web="$root/004_RequisitionsManagement/src"
mkdir -p "$state/mail" "$state/nginx" "$web/Docs"
export MONO_IOMAP=all

dotnet build Enterprise.slnx -v q -nologo

pids=()
stop() { for p in "${pids[@]}"; do kill "$p" 2>/dev/null || true; done; nginx -p "$state/nginx" -c "$state/nginx/nginx.conf" -s stop 2>/dev/null || true; }
trap stop EXIT INT TERM

# the SQL Server stand-in (stubs/SqlServer) on a fresh file with the schema and the try data
rm -f "$state/dynamics.db" "$state/dynamics.db-wal" "$state/dynamics.db-shm"
dotnet stubs/SqlServer/bin/SqlServerStandIn.dll 14330 "$state/dynamics.db" \
    004_RequisitionsManagement/Database/Schema.sql stubs/SqlServer/Procedures/_Tables.sql stubs/mproveAnalytics/QueryViews.sql stubs/SqlServer/TryData.sql > "$state/sqlserver.log" 2>&1 &
pids+=($!)
for i in $(seq 1 100); do grep -q "listening" "$state/sqlserver.log" && break; kill -0 "${pids[-1]}" 2>/dev/null || { cat "$state/sqlserver.log"; exit 1; }; sleep 0.2; done

# the mail server stand-in (Web.config's system.net/mailSettings names its port)
mono stubs/Smtp/bin/Debug/net48/SmtpStandIn.exe 2525 "$state/mail" > "$state/smtp.log" 2>&1 &
pids+=($!)

# the web application, and the document store and market place stand-ins (stubs/DocumentStore, stubs/MarketPlace) beside it
fastcgi-mono-server4 /applications=/:"$web",/DocumentStore:"$root/stubs/DocumentStore",/MarketPlaceStandIn:"$root/stubs/MarketPlace" /socket=tcp:127.0.0.1:9000 /printlog=True > "$state/fastcgi.log" 2>&1 &
pids+=($!)

cat > "$state/nginx/nginx.conf" <<CONF
worker_processes 1;
pid $state/nginx/nginx.pid;
error_log $state/nginx/error.log;
events { worker_connections 64; }
http {
    access_log $state/nginx/access.log;
    client_body_temp_path $state/nginx;
    fastcgi_temp_path $state/nginx;
    proxy_temp_path $state/nginx;
    uwsgi_temp_path $state/nginx;
    scgi_temp_path $state/nginx;
    client_max_body_size 20m;
    server {
        listen 127.0.0.1:8080;
        location / {
            include /etc/nginx/fastcgi_params;
            fastcgi_param SCRIPT_FILENAME \$document_root\$fastcgi_script_name;
            fastcgi_param PATH_INFO "";
            fastcgi_pass 127.0.0.1:9000;
        }
        root $web;
    }
}
CONF
nginx -p "$state/nginx" -c "$state/nginx/nginx.conf"

echo "The program is at http://127.0.0.1:8080/ (logs in $state)"
wait

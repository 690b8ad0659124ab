#!/usr/bin/env bash
# Builds everything and serves the site on 127.0.0.1: the SQL Server replacement (stubs/SqlServer),
# fastcgi-mono-server4 with the web root soltaTra/src, and nginx in front (host/nginx.conf).
#
#   ./start.sh         serve on http://127.0.0.1:${WEB_PORT:-8080}/ until Ctrl-C; the database is
#                      soltaTra/db/soltaTra.db, made from db/schema.sql when it is missing
#   ./start.sh test    the same on free ports with a fresh database, run the tests, stop (further
#                      arguments go to dotnet test, e.g. --filter SysManageTests)
set -euo pipefail
cd "$(dirname "$0")"
root=$PWD
mode=${1:-serve}
export MONO_IOMAP=all

free_port() { python3 -c 'import socket; s=socket.socket(); s.bind(("127.0.0.1", 0)); print(s.getsockname()[1])'; }

run=$(mktemp -d)
pids=()
stop() {
	for pid in "${pids[@]}"; do kill "$pid" 2>/dev/null || true; done
	wait 2>/dev/null || true
	rm -rf "$run"
}
trap stop EXIT
trap 'exit 130' INT TERM

if [ "$mode" = test ]; then
	web=$(free_port); fcgi=$(free_port); db=$(free_port)
	database=$run/soltaTra.db
else
	web=${WEB_PORT:-8080}; fcgi=${FCGI_PORT:-9000}; db=${DB_PORT:-14330}
	database=$root/soltaTra/db/soltaTra.db
fi

# The site and the tests read the connection string from here (web.config's appSettings file).
cat > soltaTra/src/connection.config <<EOF
<appSettings>
  <add key="connectionstring" value="Data Source=127.0.0.1,$db;Initial Catalog=soltaTra;User ID=sa;Password=sa" />
</appSettings>
EOF

dotnet build soltaTra.slnx -nologo -v q -clp:ErrorsOnly

mono stubs/SqlServer/bin/SqlServer.exe "$db" "$database" soltaTra/db/schema.sql > "$run/sqlserver.log" 2>&1 &
pids+=($!)
fastcgi-mono-server4 /applications=/:"$root/soltaTra/src" /socket=tcp:127.0.0.1:"$fcgi" > "$run/fastcgi.log" 2>&1 &
pids+=($!)
mkdir -p "$run/nginx"; chmod 755 "$run" "$run/nginx"
sed -e "s|@WEBPORT@|$web|; s|@FCGIPORT@|$fcgi|; s|@ROOT@|$root/soltaTra/src|; s|@RUN@|$run/nginx|g" host/nginx.conf > "$run/nginx.conf"
nginx -c "$run/nginx.conf" -p "$run/nginx" -e "$run/nginx/nginx-error.log" &
pids+=($!)

url=http://127.0.0.1:$web/
for _ in $(seq 1 120); do
	code=$(curl -s -o /dev/null -w '%{http_code}' "${url}contentMain.aspx" || true)
	[ "$code" = 200 ] && break
	sleep 1
done
if [ "$code" != 200 ]; then
	echo "The site did not start; logs:" >&2
	cat "$run"/*.log "$run/nginx/nginx-error.log" >&2 || true
	exit 1
fi

if [ "$mode" = test ]; then
	SITE_URL=$url WEB_ROOT=$root/soltaTra/src dotnet test tests/soltaTra.Tests.csproj --no-build -nologo "${@:2}"
else
	echo "The site is served at ${url}default.aspx (Ctrl-C stops it)"
	wait
fi

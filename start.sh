#!/usr/bin/env bash
# Starts the service on a clean checkout: installs what is missing, starts MariaDB, creates both
# databases from db/ when they are missing, builds, and serves src/ with fastcgi-mono-server4
# behind nginx on http://127.0.0.1:8080/.
set -eu
cd "$(dirname "$0")"
root=$(pwd)

need=""
command -v mono >/dev/null || need="$need mono-devel"
command -v fastcgi-mono-server4 >/dev/null || need="$need mono-fastcgi-server4"
command -v nginx >/dev/null || need="$need nginx"
command -v curl >/dev/null || need="$need curl"
command -v mariadbd >/dev/null || need="$need mariadb-server"
if [ -n "$need" ]; then
  apt-get update
  DEBIAN_FRONTEND=noninteractive apt-get install -y $need
fi

mariadb -e "select 1" >/dev/null 2>&1 || service mariadb start
for i in $(seq 30); do mariadb -e "select 1" >/dev/null 2>&1 && break; sleep 1; done
mariadb -e "CREATE USER IF NOT EXISTS 'wsv001'@'localhost' IDENTIFIED BY 'wsv001';
            CREATE USER IF NOT EXISTS 'wsv001'@'127.0.0.1' IDENTIFIED BY 'wsv001';
            GRANT ALL ON *.* TO 'wsv001'@'localhost'; GRANT ALL ON *.* TO 'wsv001'@'127.0.0.1';"
mariadb -e "use db_09N_CA01" 2>/dev/null || mariadb < db/main.sql
mariadb -e "use PDA_IntermediateDb" 2>/dev/null || mariadb < db/staging.sql

dotnet build src/WSV001.csproj -nologo -v q

pkill -f "fastcgi-mono-server4.*127.0.0.1:9000" 2>/dev/null || true
[ -f /tmp/wsv001-nginx.pid ] && kill "$(cat /tmp/wsv001-nginx.pid)" 2>/dev/null || true
sleep 1
export MONO_IOMAP=all
nohup fastcgi-mono-server4 /applications=/:"$root/src" /socket=tcp:127.0.0.1:9000 >/tmp/wsv001-fastcgi.log 2>&1 &
nginx -c "$root/deploy/nginx.conf" -g "daemon on;"
for i in $(seq 60); do
  curl -s -o /dev/null -w "%{http_code}" http://127.0.0.1:8080/WSV001.asmx | grep -q 200 && { echo "serving on http://127.0.0.1:8080/"; exit 0; }
  sleep 2
done
echo "the service did not answer"; exit 1

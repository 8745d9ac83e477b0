#!/usr/bin/env bash
# bash run.sh test: installs what is missing, starts PostgreSQL, loads the schema, builds and runs the tests.
# bash run.sh example: the same setup, then serves example/ at http://127.0.0.1:8080/ until Ctrl-C.
set -euo pipefail
cd "$(dirname "$0")"
pkgs="mono-devel libmono-system-web4.0-cil postgresql"
[ "${1:-}" = example ] && pkgs="$pkgs mono-fastcgi-server4 nginx"
dpkg -s $pkgs >/dev/null 2>&1 || { apt-get update -qq; DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $pkgs; }
service postgresql start
psql_() { su postgres -c "psql -qtAc \"$1\""; }
[ "$(psql_ "select 1 from pg_roles where rolname = 'share'")" = 1 ] || psql_ "create role share login password 'share'"
[ "$(psql_ "select 1 from pg_database where datname = 'share'")" = 1 ] || psql_ "create database share owner share"
PGPASSWORD=share PGOPTIONS=--client-min-messages=warning psql -q -h 127.0.0.1 -U share -d share -f src/ShareTable/schema.sql
if [ "${1:-}" = example ]; then
    dotnet publish src -o example/bin
    fastcgi-mono-server4 /applications=/:"$PWD/example" /socket=tcp:127.0.0.1:9000 &
    trap "kill $!" EXIT
    cat > /tmp/share-nginx.conf <<CONF
events {}
http { server { listen 127.0.0.1:8080; location / { include /etc/nginx/fastcgi_params; fastcgi_param PATH_INFO ""; fastcgi_param SCRIPT_FILENAME $PWD/example\$fastcgi_script_name; fastcgi_pass 127.0.0.1:9000; } } }
CONF
    nginx -c /tmp/share-nginx.conf -g 'daemon off;'
else
    dotnet test tests
fi

#!/usr/bin/env bash
# Starts the local PostgreSQL (installing Debian's package where it is absent), makes the login and
# database that the default VMGOLD_CONNECTION points at, and loads src/schema.sql into it.
set -euo pipefail
cd "$(dirname "$0")"

if ! command -v pg_ctlcluster >/dev/null; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq postgresql >/dev/null
fi
version=$(ls /usr/lib/postgresql | sort -n | tail -n 1)
[ -d "/etc/postgresql/$version/main" ] || pg_createcluster "$version" main
pg_lsclusters -h | grep -q "^$version main .* online" || runuser -u postgres -- pg_ctlcluster "$version" main start

as_postgres() { runuser -u postgres -- psql -v ON_ERROR_STOP=1 -qtAc "$1"; }
[ "$(as_postgres "SELECT 1 FROM pg_roles WHERE rolname = 'vmgold'")" = 1 ] \
    || as_postgres "CREATE ROLE vmgold LOGIN PASSWORD 'vmgold'"
[ "$(as_postgres "SELECT 1 FROM pg_database WHERE datname = 'vmgold'")" = 1 ] \
    || as_postgres "CREATE DATABASE vmgold OWNER vmgold"
PGOPTIONS="-c client_min_messages=warning" PGPASSWORD=vmgold psql -h localhost -U vmgold -d vmgold -v ON_ERROR_STOP=1 -q -f src/schema.sql

#!/usr/bin/env bash
# Installs what is missing (Mono, redis-server, PostgreSQL) and starts the servers on this machine.
set -euo pipefail
need=()
dpkg -s mono-devel >/dev/null 2>&1 || need+=(mono-devel)
command -v redis-server >/dev/null || need+=(redis-server)
ls /usr/lib/postgresql/*/bin/postgres >/dev/null 2>&1 || need+=(postgresql)
if [ ${#need[@]} -gt 0 ]; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq "${need[@]}" >/dev/null
fi
redis-cli -h 127.0.0.1 ping >/dev/null 2>&1 || redis-server --bind 127.0.0.1 --port 6379 --daemonize yes --save '' --dir /tmp >/dev/null
pg_lsclusters -h 2>/dev/null | grep -q online || service postgresql start >/dev/null
for i in $(seq 1 30); do redis-cli -h 127.0.0.1 ping >/dev/null 2>&1 && break; sleep 1; done
# PostgreSQL stands in for SQL Server: database raldatro with the schema from DBAccess/sql.
for i in $(seq 1 30); do su postgres -c "psql -Atqc 'select 1'" >/dev/null 2>&1 && break; sleep 1; done
su postgres -c "psql -q -c \"ALTER USER postgres PASSWORD 'postgres'\"" >/dev/null
su postgres -c "psql -Atc \"SELECT 1 FROM pg_database WHERE datname='raldatro'\"" | grep -q 1 || su postgres -c "createdb raldatro"
su postgres -c "psql -v ON_ERROR_STOP=1 -q -d raldatro" < "$(dirname "$0")/../DBAccess/sql/schema.sql" >/dev/null

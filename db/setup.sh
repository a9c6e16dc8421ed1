#!/usr/bin/env bash
# Starts PostgreSQL's cluster, creates the role and database that Web.config's connection string
# names and loads db/schema.sql. Run again, it does no harm.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
version=$(ls /etc/postgresql | sort -n | tail -n 1)
pg_ctlcluster "$version" main start >/dev/null 2>&1 || pg_ctlcluster "$version" main status >/dev/null
until pg_isready -q -h localhost; do sleep 1; done

name=obtano
su postgres -c "psql -q -v ON_ERROR_STOP=1 -v name=$name" <<'SQL'
SELECT format('CREATE ROLE %I LOGIN PASSWORD %L', :'name', :'name')
WHERE NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = :'name') \gexec
SELECT format('CREATE DATABASE %I OWNER %I', :'name', :'name')
WHERE NOT EXISTS (SELECT 1 FROM pg_database WHERE datname = :'name') \gexec
SQL
PGOPTIONS="-c client_min_messages=warning" PGPASSWORD=$name psql -q -v ON_ERROR_STOP=1 -h localhost -U $name -d $name -f "$here/schema.sql"

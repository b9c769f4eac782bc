#!/usr/bin/env bash
# Stands in for the Oracle run database: makes the local PostgreSQL database that the exporter reads
# through stubs/System.Data.OracleClient. Run as root after `apt-get install postgresql`: starts the
# server if it is down, (re)creates role sample_user (password PASSWORD_PLACEHOLDER) and database orcl,
# and loads schema.sql and sample.sql. The program's Server setting is then localhost/orcl.
# Running it again drops and recreates the database.
set -euo pipefail
cd "$(dirname "$0")"
DB=orcl ROLE=sample_user PASSWORD=PASSWORD_PLACEHOLDER

version=$(ls /usr/lib/postgresql/*/bin/postgres | sort -V | tail -n 1 | cut -d/ -f5)
pg_lsclusters -h | grep -q "^$version main " || pg_createcluster "$version" main >/dev/null
pg_lsclusters -h | grep -q "^$version main .* online" || pg_ctlcluster "$version" main start
port=$(pg_lsclusters -h | awk -v v="$version" '$1 == v && $2 == "main" { print $3 }')

runuser -u postgres -- psql -p "$port" -q -v ON_ERROR_STOP=1 <<SQL
SET client_min_messages = warning;
DROP DATABASE IF EXISTS $DB WITH (FORCE);
DROP ROLE IF EXISTS $ROLE;
CREATE ROLE $ROLE LOGIN PASSWORD '$PASSWORD';
CREATE DATABASE $DB OWNER $ROLE;
SQL
PGPASSWORD=$PASSWORD psql -h localhost -p "$port" -U "$ROLE" -d "$DB" -q -v ON_ERROR_STOP=1 \
    -f schema.sql -f sample.sql >/dev/null
echo "PostgreSQL $version on port $port: database $DB loaded (user $ROLE)"

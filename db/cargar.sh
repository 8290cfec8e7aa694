#!/bin/sh
# Crea (si faltan) el rol y la base velvanor y carga db/*.sql en orden, recreando el esquema dbo.
# Se corre como root con PostgreSQL ya iniciado (pg_ctlcluster 15 main start). Se puede repetir:
# borra todo lo que haya en dbo.
set -e
cd "$(dirname "$0")"
psql_pg() { su postgres -c "psql -X -q -v ON_ERROR_STOP=1 $*"; }

if [ -z "$(psql_pg "-Atc \"SELECT 1 FROM pg_roles WHERE rolname = 'velvanor'\"")" ]; then
    psql_pg "-c \"CREATE ROLE velvanor LOGIN SUPERUSER PASSWORD 'velvanor'\""
fi
if [ -z "$(psql_pg "-Atc \"SELECT 1 FROM pg_database WHERE datname = 'velvanor'\"")" ]; then
    psql_pg "-c \"CREATE DATABASE velvanor OWNER velvanor\""
fi

export PGPASSWORD=velvanor PGOPTIONS='-c client_min_messages=warning'
psql -X -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U velvanor -d velvanor \
    -c 'DROP SCHEMA IF EXISTS dbo CASCADE' -c 'CREATE SCHEMA dbo' \
    -c 'ALTER DATABASE velvanor SET search_path = dbo, public'
for f in [0-9]*.sql; do
    psql -X -q -v ON_ERROR_STOP=1 -h 127.0.0.1 -U velvanor -d velvanor -f "$f"
done
echo "velvanor: esquema dbo cargado ($(ls [0-9]*.sql | tr '\n' ' '))"

#!/usr/bin/env bash
# Starts what the program needs on this machine (run as root, from anywhere):
# PostgreSQL with the VELVANOR database (db/, loaded when its schema is missing),
# the SQL Server stand-in (stubs/SqlServer, 127.0.0.1:14330) and the PSAD stand-in
# (stubs/Psad, http://127.0.0.1:18080/psad/), and places the stand-ins of the two programs
# the program launches where it looks for them. Can be run again: what is running stays.
set -euo pipefail
raiz="$(cd "$(dirname "$0")/.." && pwd)"
cd "$raiz"

escucha() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
esperar() { for _ in $(seq 1 60); do escucha "$1" && return 0; sleep 1; done; echo "no responde el puerto $1" >&2; return 1; }

# PostgreSQL
if ! escucha 5432; then
    read -r version cluster < <(pg_lsclusters -h | head -n 1 | awk '{print $1, $2}')
    pg_ctlcluster "$version" "$cluster" start
    esperar 5432
fi
if ! PGPASSWORD=velvanor psql -X -h 127.0.0.1 -U velvanor -d velvanor -Atc "SELECT 1 FROM pg_namespace WHERE nspname = 'dbo'" 2>/dev/null | grep -q 1; then
    sh db/cargar.sh
fi

# SQL Server and PSAD stand-ins
mkdir -p stubs/logs
if ! escucha 14330; then
    dotnet build stubs/SqlServer -v q -nologo
    nohup dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll > stubs/logs/sqlserver.log 2>&1 &
    esperar 14330
fi
if ! escucha 18080; then
    dotnet build stubs/Psad -v q -nologo
    nohup dotnet stubs/Psad/bin/Debug/net10.0/PsadStandIn.dll --datos stubs/Psad/datos.json > stubs/logs/psad.log 2>&1 &
    esperar 18080
fi

# The programs the main window launches: RegenerarTxtMaria.exe from the program's folder,
# GenerarTXTEspecial.exe from Documents\Privenex 2000\Sim-up (Documents is $HOME on Mono).
dotnet build stubs/RegenerarTxtMaria -v q -nologo -o src/bin/Debug/net48
dotnet build stubs/GenerarTXTEspecial -v q -nologo -o "$HOME/Privenex 2000/Sim-up"

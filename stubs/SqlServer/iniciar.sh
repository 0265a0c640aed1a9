#!/bin/bash
# Stand-in for Microsoft SQL Server (a TDS server that hands statements to PostgreSQL), written for this project.
# Starts it: installs PostgreSQL if missing, starts the cluster, builds and starts the stand-in on 127.0.0.1:1433.
# Uso: iniciar.sh [--nueva BASE]... [--esquema CARPETA]
#   --nueva BASE      borra antes la base de datos BASE (la próxima conexión la crea de nuevo desde el esquema)
#   --esquema CARPETA carpeta de los *.sql del esquema (por omisión CompraJoyas.Lib/sql del repositorio)
set -euo pipefail
DIR=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
ESTADO="$DIR/bin"
NUEVAS=()
ARGS=()
while [ $# -gt 0 ]; do
    case "$1" in
        --nueva) NUEVAS+=("${2:?falta el nombre de la base}"); shift 2 ;;
        --esquema) ARGS+=(--esquema "$(cd "${2:?falta la carpeta}" && pwd)"); shift 2 ;;
        *) echo "iniciar.sh: opción desconocida: $1" >&2; exit 2 ;;
    esac
done
mkdir -p "$ESTADO"
cd /   # the postgres user may not read the caller's folder

# PostgreSQL
if ! command -v pg_ctlcluster >/dev/null 2>&1 || [ ! -d /usr/lib/postgresql ]; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y postgresql
fi
VERSION=$(ls /usr/lib/postgresql | sort -V | tail -1)
if ! pg_lsclusters -h | awk -v v="$VERSION" '$1 == v && $2 == "main"' | grep -q .; then
    pg_createcluster "$VERSION" main
fi
if ! pg_lsclusters -h | awk -v v="$VERSION" '$1 == v && $2 == "main" && $4 == "online"' | grep -q .; then
    pg_ctlcluster "$VERSION" main start
    echo "$VERSION" > "$ESTADO/pg_iniciado"
fi
for _ in $(seq 60); do
    su postgres -c "psql -qAtc 'SELECT 1'" >/dev/null 2>&1 && break
    sleep 1
done
su postgres -c "psql -qc \"ALTER USER postgres PASSWORD 'postgres'\"" >/dev/null
for base in "${NUEVAS[@]+"${NUEVAS[@]}"}"; do
    nombre=$(echo "$base" | tr '[:upper:]' '[:lower:]' | sed 's/"/""/g')
    su postgres -c "psql -q -c 'SET client_min_messages = warning' -c 'DROP DATABASE IF EXISTS \"$nombre\" WITH (FORCE)'" >/dev/null
    echo "Base de datos $nombre borrada (si existía)."
done

# the stand-in: stop a running one, build, start
if [ -f "$ESTADO/sqlserver.pid" ]; then
    "$DIR/parar.sh" --solo-sqlserver
fi
dotnet build -c Release "$DIR/SqlServer.csproj" -nologo -v q
setsid dotnet "$DIR/bin/Release/net10.0/SqlServer.dll" "${ARGS[@]+"${ARGS[@]}"}" > "$ESTADO/sqlserver.log" 2>&1 < /dev/null &
echo $! > "$ESTADO/sqlserver.pid"
for _ in $(seq 60); do
    if (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; then
        echo "SQL Server (stand-in) escuchando en 127.0.0.1:1433; registro en $ESTADO/sqlserver.log"
        exit 0
    fi
    if ! kill -0 "$(cat "$ESTADO/sqlserver.pid")" 2>/dev/null; then break; fi
    sleep 1
done
echo "El stand-in de SQL Server no arrancó:" >&2
tail -n 30 "$ESTADO/sqlserver.log" >&2 || true
exit 1

#!/bin/bash
# Stand-in for Microsoft SQL Server (a TDS server that hands statements to PostgreSQL), written for this project.
# Stops what iniciar.sh started: the stand-in, and PostgreSQL if iniciar.sh started it.
# Uso: parar.sh [--solo-sqlserver]
set -uo pipefail
DIR=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd)
ESTADO="$DIR/bin"
if [ -f "$ESTADO/sqlserver.pid" ]; then
    pid=$(cat "$ESTADO/sqlserver.pid")
    if kill "$pid" 2>/dev/null; then
        for _ in $(seq 20); do kill -0 "$pid" 2>/dev/null || break; sleep 0.5; done
        kill -9 "$pid" 2>/dev/null || true
    fi
    rm -f "$ESTADO/sqlserver.pid"
fi
[ "${1:-}" = "--solo-sqlserver" ] && exit 0
if [ -f "$ESTADO/pg_iniciado" ]; then
    pg_ctlcluster "$(cat "$ESTADO/pg_iniciado")" main stop || true
    rm -f "$ESTADO/pg_iniciado"
fi
exit 0

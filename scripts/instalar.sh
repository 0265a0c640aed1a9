#!/usr/bin/env bash
# Instala lo que falte en una maquina Debian nueva (idempotente): Mono para ejecutar los programas y las pruebas,
# libgdiplus (System.Drawing), Xvfb (pantalla virtual para los formularios), 7za (p7zip-full).
set -euo pipefail
paquetes="mono-devel libgdiplus xvfb xauth p7zip-full"
faltan=""
for p in $paquetes; do
  dpkg -s "$p" >/dev/null 2>&1 || faltan="$faltan $p"
done
if [ -n "$faltan" ]; then
  export DEBIAN_FRONTEND=noninteractive
  apt-get update -qq
  apt-get install -y -qq $faltan >/dev/null
fi
command -v dotnet >/dev/null || { echo "falta el SDK de .NET (dotnet)" >&2; exit 1; }

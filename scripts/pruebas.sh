#!/usr/bin/env bash
# Instala lo que falte, compila la solucion y ejecuta todas las pruebas bajo Mono.
# Termina con la linea "N passed, N failed".
set -uo pipefail
raiz="$(cd "$(dirname "$0")/.." && pwd)"
bash "$raiz/scripts/instalar.sh" || exit 1
dotnet build "$raiz/CompraJoyas.sln" -c Debug -nologo -v q || exit 1

# el sustituto de SQL Server (PostgreSQL detras) con una base de pruebas nueva, creada desde el esquema
bash "$raiz/stubs/SqlServer/iniciar.sh" --nueva CompraJoyasPruebas || exit 1
trap 'bash "$raiz/stubs/SqlServer/parar.sh"' EXIT

# pantalla virtual para las pruebas de formularios; Regsvr32 y 7za sustituidos
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :96 -screen 0 1280x1024x24 > /dev/null 2>&1 &
  xvfb=$!
  trap 'kill $xvfb 2>/dev/null; bash "$raiz/stubs/SqlServer/parar.sh"' EXIT
  export DISPLAY=:96
fi
export PATH="$raiz/stubs/Regsvr32:$PATH"
install -m 755 "$raiz/stubs/7za/7za.exe" "$raiz/tests/bin/Debug/net48/7za.exe"

# el ejecutor junto a las pruebas: el ensamblado de entrada (Configuracion, los .ini) es el de esa carpeta
cd "$raiz/tests/bin/Debug/net48"
cp -u "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net48/* .
rm -f InterfaseTGest.xml
salida="$(mktemp)"
LANG=es_ES.UTF-8 MONO_IOMAP=all mono xunit.console.exe CompraJoyas.Tests.dll -noappdomain -parallel none 2>&1 | tee "$salida"
resumen="$(grep -E 'Total: [0-9]+' "$salida" | tail -1)"
num() { echo "$resumen" | sed -nE "s/.*$1: ([0-9]+).*/\1/p"; }
total=$(num Total); fallos=$(( $(num Failed) + $(num Errors) )); omitidas=$(num Skipped)
if [ -z "$total" ]; then echo "0 passed, 1 failed"; exit 1; fi
echo "$(( total - fallos - omitidas )) passed, $fallos failed"
[ "$fallos" -eq 0 ] && [ "$total" -gt 0 ]

#!/usr/bin/env bash
# Arranca ComprajoyasPrin en esta maquina: instala lo que falte, compila, arranca PostgreSQL y el sustituto de
# SQL Server, el receptor de correo local, y ejecuta el programa bajo Mono (en Xvfb si no hay pantalla).
set -euo pipefail
raiz="$(cd "$(dirname "$0")/.." && pwd)"
bash "$raiz/scripts/instalar.sh"
dotnet build "$raiz/ComprajoyasPrin/ComprajoyasPrin.csproj" -c Debug -nologo -v q
(exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null || bash "$raiz/stubs/SqlServer/iniciar.sh"

salida="$raiz/ComprajoyasPrin/bin/Debug/net48"
install -m 755 "$raiz/stubs/7za/7za.exe" "$salida/7za.exe"
[ -f "$salida/mail.cfg" ] || cp "$raiz/stubs/Smtp/mail.cfg" "$salida/mail.cfg"

# receptor de correo en 127.0.0.1:25: los mensajes enviados quedan en la carpeta Correo junto al ejecutable
if ! (exec 3<>/dev/tcp/127.0.0.1/25) 2>/dev/null; then
  dotnet build "$raiz/stubs/Smtp/Smtp.csproj" -c Release -nologo -v q
  setsid dotnet "$raiz/stubs/Smtp/bin/Release/net10.0/Smtp.dll" "$salida/Correo" > /dev/null 2>&1 < /dev/null &
fi

if [ -z "${DISPLAY:-}" ]; then
  Xvfb :95 -screen 0 1280x1024x24 > /dev/null 2>&1 &
  export DISPLAY=:95
  sleep 1
fi
cd "$salida"
PATH="$raiz/stubs/Regsvr32:$PATH" LANG=es_ES.UTF-8 MONO_IOMAP=all exec mono ComprajoyasPrin.exe "$@"

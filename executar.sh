#!/usr/bin/env bash
# Compila e inicia o PelroRix nesta máquina, com o que ele usa: Firebird e banco do ERP, arquivo de
# conexões, stand-ins de stubs/ e, sem tela, um Xvfb em :99.
set -e
raiz=$(cd "$(dirname "$0")" && pwd)
cd "$raiz"
dotnet build PelroRix.slnx -nologo -v q -clp:ErrorsOnly
bash stubs/preparar.sh
echo "Arquivo de conexões: $raiz/run/Conexoes.mdb"
if [ -z "${DISPLAY:-}" ]; then
  pgrep -f "Xvfb :99" >/dev/null || (Xvfb :99 -screen 0 1280x800x24 >/dev/null 2>&1 &)
  export DISPLAY=:99
  sleep 1
fi
cd "$raiz/PelroRix.Apresentacao/bin/Debug"
MONO_IOMAP=all http_proxy=http://127.0.0.1:8766 no_proxy=127.0.0.1,localhost exec mono PelroRix.exe

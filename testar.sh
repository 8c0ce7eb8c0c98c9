#!/usr/bin/env bash
# Compila tudo e roda os testes (xunit sob mono) contra o banco de demonstração recriado.
set -e
raiz=$(cd "$(dirname "$0")" && pwd)
cd "$raiz"
dotnet build PelroRix.slnx -nologo -v q -clp:ErrorsOnly
bash stubs/preparar.sh --novo
if [ -z "${DISPLAY:-}" ]; then
  pgrep -f "Xvfb :98" >/dev/null || (Xvfb :98 -screen 0 1280x800x24 >/dev/null 2>&1 &)
  export DISPLAY=:98
  sleep 1
fi
export MONO_IOMAP=all
# O servidor de atualizações é alcançado como proxy; a SEFAZ local vai direto
export http_proxy=http://127.0.0.1:8766 no_proxy=127.0.0.1,localhost
cd tests/PelroRix.Tests/bin/Debug
mono "$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" PelroRix.Tests.dll -noshadow "$@"

#!/usr/bin/env bash
# Prepara nesta máquina o que o PelroRix e os testes usam: o servidor Firebird com o banco do ERP
# (esquema de database/ e dados de demonstração de stubs/dados), o usuário PELRORIX do Firebird, o
# arquivo de conexões (SQLite) em run/Conexoes.mdb, o certificado de teste e o stand-in da SEFAZ.
# Roda depois do build. Com --novo o banco é recriado.
set -e
raiz=$(cd "$(dirname "$0")/.." && pwd)
run="$raiz/run"
mkdir -p "$run"
banco=/var/lib/firebird/3.0/data/pelrorix.fdb
aberta() { (exec 3<>/dev/tcp/127.0.0.1/$1) 2>/dev/null; }

# Servidor Firebird
if ! aberta 3050; then
  /usr/sbin/fbguard -daemon -forever
  for i in $(seq 1 30); do aberta 3050 && break; sleep 1; done
fi
. /etc/firebird/3.0/SYSDBA.password

if [ "${1:-}" = "--novo" ] && [ -f "$banco" ]; then
  echo "CONNECT '127.0.0.1:$banco' USER 'SYSDBA' PASSWORD '$ISC_PASSWORD'; DROP DATABASE;" | isql-fb -q
fi
if [ ! -f "$banco" ]; then
  {
    echo "CREATE DATABASE '127.0.0.1:$banco' USER 'SYSDBA' PASSWORD '$ISC_PASSWORD' DEFAULT CHARACTER SET UTF8;"
    echo "CREATE OR ALTER USER PELRORIX PASSWORD 'pelrorix';"
    cat "$raiz/database/schema.sql"
    for t in Empresas Cidades Entidades Operacoes NotasFiscais CartaCorrecaoEletronica ParamControleSerie \
             Sequencias TiposAnexo Anexos Usuarios Filtros; do
      echo "GRANT ALL ON $t TO PELRORIX;"
    done
    cat "$raiz/stubs/dados/erp.sql"
  } | isql-fb -q -b -ch UTF8
fi

# Arquivo de conexões
[ -f "$run/Conexoes.mdb" ] || sqlite3 "$run/Conexoes.mdb" < "$raiz/stubs/dados/conexoes.sql"

# Certificado de teste, com a chave, no repositório My do usuário no Mono: faz o papel do A1 da empresa
if ! certmgr -list -c My 2>/dev/null | grep -q "PELRORIX DEMONSTRACAO"; then
  openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=PELRORIX DEMONSTRACAO LTDA:11222333000181" \
    -keyout "$run/certificado.key" -out "$run/certificado.pem" 2>/dev/null
  openssl x509 -in "$run/certificado.pem" -outform der -out "$run/certificado.cer"
  openssl pkcs12 -export -in "$run/certificado.pem" -inkey "$run/certificado.key" -out "$run/certificado.pfx" \
    -passout pass:pelrorix -certpbe PBE-SHA1-3DES -keypbe PBE-SHA1-3DES -macalg sha1
  certmgr -add -c My "$run/certificado.cer" >/dev/null
  certmgr -importKey -c -p pelrorix My "$run/certificado.pfx" >/dev/null
fi

# Stand-in da SEFAZ na porta 8765; os três arquivos de endereços, ao lado do programa e dos testes, apontam para ele
porta=8765
[ "${1:-}" = "--novo" ] && pkill -f "Sefaz.exe $porta" && sleep 1
if ! aberta $porta; then
  nohup mono "$raiz/stubs/Sefaz/bin/Debug/Sefaz.exe" $porta > "$run/sefaz.log" 2>&1 &
fi
for pasta in "$raiz/PelroRix.Apresentacao/bin/Debug" "$raiz/tests/PelroRix.Tests/bin/Debug"; do
  [ -d "$pasta" ] || continue
  for arq in ConfigWebServices ConfigWebServicesStatus ConfigWebServicesConsulta; do
    sed -E "s#>https?://[^<]*/([^/<]*)<#>http://127.0.0.1:$porta/\1<#" "$raiz/PelroRix.Apresentacao/src/$arq.xml" > "$pasta/$arq.xml"
  done
done

# Stand-in do servidor de atualizações na porta 8766 (como proxy HTTP), servindo run/atualizacao: zips das
# três formas de nome que FormPrincipal conhece, cada um com o stand-in do IXVINIAUpdate.exe
porta=8766
atualizacao="$run/atualizacao"
if [ ! -d "$atualizacao" ]; then
  mkdir -p "$atualizacao"
  for nome in RSYSUpdate_V1.0.5_2026-11-20 RSYSUpdate_V1.0.6 RSYSUpdate_2026-12-01; do
    zip -q -j "$atualizacao/$nome.zip" "$raiz/stubs/Atualizacao/IXVINIAUpdate/bin/Debug/IXVINIAUpdate.exe"
  done
fi
if ! aberta $porta; then
  nohup mono "$raiz/stubs/Atualizacao/Servidor/bin/Debug/ServidorAtualizacao.exe" $porta "$atualizacao" > "$run/atualizacao.log" 2>&1 &
fi

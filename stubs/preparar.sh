#!/usr/bin/env bash
# Prepara nesta máquina o que o PelroRix e os testes usam: o servidor Firebird com o banco do ERP
# (esquema de database/ e dados de demonstração de stubs/dados), o usuário PELRORIX do Firebird e o
# arquivo de conexões (SQLite) em run/Conexoes.mdb. Com --novo o banco é recriado.
set -e
raiz=$(cd "$(dirname "$0")/.." && pwd)
run="$raiz/run"
mkdir -p "$run"
banco=/var/lib/firebird/3.0/data/pelrorix.fdb

# Servidor Firebird
if ! (exec 3<>/dev/tcp/127.0.0.1/3050) 2>/dev/null; then
  /usr/sbin/fbguard -daemon -forever
  for i in $(seq 1 30); do (exec 3<>/dev/tcp/127.0.0.1/3050) 2>/dev/null && break; sleep 1; done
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

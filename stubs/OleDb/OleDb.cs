// Stand-in de System.Data.OleDb (provedor Jet do arquivo de conexões): o System.Data.OleDb do Mono
// lança NotImplementedException. Compilado dentro de PelroRix.Modelo, passa o trabalho ao SQLite pelo
// Mono.Data.Sqlite: o arquivo de conexões é um arquivo SQLite (tabelas Conexoes e Acessos) e o SQL
// roda como está escrito. Só os membros que Configuracoes chama.
using System;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal readonly SqliteConnection Conexao;

        // Da string do Jet só o "Data Source" interessa: o caminho do arquivo
        public OleDbConnection(string connectionString)
        {
            Match m = Regex.Match(connectionString, @"Data Source=([^;]*)", RegexOptions.IgnoreCase);
            Conexao = new SqliteConnection(string.Format("Data Source={0};FailIfMissing=True", m.Groups[1].Value));
        }

        public void Open() { Conexao.Open(); }
        public void Close() { Conexao.Close(); }
    }

    public class OleDbParameterCollection
    {
        private readonly SqliteCommand comando;
        internal OleDbParameterCollection(SqliteCommand _comando) { comando = _comando; }

        // Os parâmetros do Jet são posicionais ("?"): o nome não conta
        public void AddWithValue(string parameterName, object value)
        {
            SqliteParameter p = new SqliteParameter();
            p.Value = value;
            comando.Parameters.Add(p);
        }
    }

    public class OleDbCommand
    {
        private readonly SqliteCommand comando;
        private readonly OleDbParameterCollection parametros;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            comando = new SqliteCommand(cmdText, connection.Conexao);
            parametros = new OleDbParameterCollection(comando);
        }

        public OleDbParameterCollection Parameters { get { return parametros; } }

        public OleDbDataReader ExecuteReader() { return new OleDbDataReader(comando.ExecuteReader()); }
    }

    public class OleDbDataReader
    {
        private readonly SqliteDataReader leitor;
        internal OleDbDataReader(SqliteDataReader _leitor) { leitor = _leitor; }

        public bool Read() { return leitor.Read(); }
        public object this[string name] { get { return leitor[name]; } }
    }
}

/*
 * Runs parameterized SQL against either SQL Server or Firebird, choosing the ADO.NET provider on
 * every call from Configuracoes.configSistema.tipoServidor and building the connection from
 * Configuracoes.StringConexao. Queries go through ExecutaComando, which fills a DataSet and hands
 * back its first table, while GravarRegistro runs statements with ExecuteNonQuery and reports
 * whether any row changed. TestarConexao and ChecaExistenciaTabela are built on these same paths.
 * Every connecting method replaces the shared Conexao field with a fresh connection, so the field
 * only holds the connection of the latest call. Failures reach callers as ApplicationException
 * carrying the provider's message, and two static helpers convert text to and from UTF-8 bytes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Text;
using PelroRix.Modelo;
using FirebirdSql.Data.FirebirdClient;

namespace PelroRix.Repositorio
{
    public class ExecutorSql
    {
        /// <summary>
        /// Reassigned by ExecutaComando, TestarConexao and GravarRegistro on each call, so it holds
        /// only the most recent connection. It is typed as the common base class so that both the
        /// SqlConnection and FbConnection branches can store into it.
        /// </summary>
        public System.Data.Common.DbConnection Conexao;

        /// <summary>
        /// Executa o comando sql com os parametros fornecidos, usando facilidades do ADO.NET.
        /// Todas as consultas sql são feitas usando parametros como esse para "prevenir" SQL injections.
        /// </summary>
        /// <param name="Comando"></param>
        /// <param name="parametros"></param>
        /// <returns></returns>
        public DataTable ExecutaComando(string ComandoSql, Dictionary<string, object> parametros)
        {
            try
            {
                // The provider is picked from the global configuration at call time, so a change
                // to tipoServidor takes effect on the next call without recreating this object.
                // Any value other than SqlServer takes the Firebird branch.
                if (Configuracoes.configSistema.tipoServidor == Conexoes.TipoServidor.SqlServer)
                {
                    Conexao = new SqlConnection(Configuracoes.StringConexao);

                    using (SqlCommand comando = new SqlCommand(ComandoSql, (SqlConnection)Conexao))
                    {
                        // A null dictionary means a command with no parameters. Keys must carry
                        // the same names, prefix included, that appear in ComandoSql, since
                        // AddWithValue binds by name and infers the database type from the .NET
                        // value.
                        if (parametros != null)
                        {
                            foreach (KeyValuePair<string, object> pair in parametros)
                            {
                                comando.Parameters.AddWithValue(pair.Key, pair.Value);
                            }
                        }

                        using (SqlDataAdapter da = new SqlDataAdapter(comando))
                        {
                            DataSet ds = new DataSet();
                            // Fill opens the connection itself when it is closed and closes it
                            // again when it finishes, which is why this branch never calls Open.
                            da.Fill(ds);

                            // Both an empty result set and a statement that returns no table end
                            // in null rather than an empty DataTable. Callers therefore test for
                            // null to mean "no rows" and can read Rows[0] once the result is not
                            // null.
                            if (ds.Tables.Count > 0)
                            {
                                if (ds.Tables[0].Rows.Count > 0)
                                {
                                    return ds.Tables[0];
                                }
                            }
                        }
                    }

                    return null;
                }
                else
                {
                    Conexao = new FbConnection(Configuracoes.StringConexao);

                    // The inner catch wraps the error once, and the outer catch below wraps that
                    // ApplicationException again, so a Firebird failure message contains the
                    // command text and stack trace nested twice.
                    try
                    {
                        using (FbCommand comando = new FbCommand(ComandoSql, (FbConnection)Conexao))
                        {
                            if (parametros != null)
                            {
                                foreach (KeyValuePair<string, object> pair in parametros)
                                {
                                    comando.Parameters.AddWithValue(pair.Key, pair.Value);
                                }
                            }

                            using (FbDataAdapter da = new FbDataAdapter(comando))
                            {
                                DataSet ds = new DataSet();
                                da.Fill(ds);

                                if (ds.Tables.Count > 0)
                                {
                                    if (ds.Tables[0].Rows.Count > 0)
                                    {
                                        return ds.Tables[0];
                                    }

                                }
                            }
                        }

                        return null;
                    }
                    catch (Exception ex)
                    {                        
                        throw new ApplicationException(string.Format("Erro ao executar comando: {0}, mensagem : {1}, {2}" ,ComandoSql, ex.Message, ex.StackTrace));
                    }

                }
            }
            catch (Exception ex)
            {
                // Errors from either branch arrive here, including ones raised while building the
                // connection from StringConexao. The message carries the SQL text, the original
                // message and its stack trace; the original exception is not attached as
                // InnerException.
                throw new ApplicationException(string.Format("Erro ao executar comando: {0}, mensagem: {1}, {2}", ComandoSql, ex.Message, ex.StackTrace));
            }


        }

        /// <summary>
        /// Shorthand for a command with no parameters, with the same null-on-empty result.
        /// </summary>
        public DataTable ExecutaComando(string ComandoSql)
        {
            return ExecutaComando(ComandoSql, null);
        }



        /// <summary>
        /// Checa se existe conexão com o banco
        /// </summary>
        /// <returns>
        /// Sim ou Não
        /// </returns>
        public bool TestarConexao()
        {

            // Nothing sets this back to false. The method returns true once Open succeeds and
            // throws an ApplicationException otherwise, so callers see failure as an exception and
            // not as false.
            bool conectou = false;

            try
            {
                if (Configuracoes.configSistema.tipoServidor == Conexoes.TipoServidor.SqlServer)
                {
                    Conexao = new SqlConnection(Configuracoes.StringConexao);

                    // Open is called explicitly because no data adapter is involved to open the
                    // connection. The finally block closes it again, so the test leaves no
                    // connection open.
                    Conexao.Open();

                    conectou = true;
                }
                else //firebird
                {
                    Conexao = new FbConnection(Configuracoes.StringConexao);

                    Conexao.Open();

                    conectou = true;
                }

                return conectou;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(string.Format("Erro ao conectar ao Banco: {0}", ex.Message));
            }
            finally
            {
                // Se o construtor recusar a string de conexão, Conexao fica nula (ou com a anterior, já fechada).
                if (Conexao != null) Conexao.Close();
            }

        }

        /// <summary>
        /// Executa um comando Insert, Update ou Delete.
        /// Retorna true ou false para confirmar a execução.
        /// </summary>
        /// <param name="Comando"></param>
        /// <param name="parametros"></param>
        /// <returns></returns>
        public bool GravarRegistro(string ComandoSql, Dictionary<string, object> parametros)
        {
            
            
            try
            {
                if (Configuracoes.configSistema.tipoServidor == Conexoes.TipoServidor.SqlServer)
                {
                    Conexao = new SqlConnection(Configuracoes.StringConexao);
                    // ExecuteNonQuery needs an open connection, so it is opened before the command
                    // is built. The finally block closes it whether the statement succeeds or
                    // throws.
                    Conexao.Open();

                    using (SqlCommand comando = new SqlCommand(ComandoSql, (SqlConnection)Conexao))
                    {
                        if (parametros != null)
                        {
                            foreach (KeyValuePair<string, object> pair in parametros)
                            {
                                comando.Parameters.AddWithValue(pair.Key, pair.Value);
                            }
                        }

                        // Returns true only when the statement touched at least one row. An UPDATE
                        // or DELETE whose WHERE clause matches nothing yields false without any
                        // error.
                        return comando.ExecuteNonQuery() > 0;

                    }

                }
                else //FireBird
                {
                    Conexao = new FbConnection(Configuracoes.StringConexao);

                    Conexao.Open();

                    using (FbCommand comando = new FbCommand(ComandoSql, (FbConnection)Conexao))
                    {
                        if (parametros != null)
                        {
                            foreach (KeyValuePair<string, object> pair in parametros)
                            {
                                // Each FbParameter is built with just a name and a value, leaving
                                // its type to be inferred from the value, for example the byte
                                // array that RepositorioFiltros passes for the FILTROS column.
                                FbParameter param = new FbParameter();
                                param.ParameterName = pair.Key;
                                param.Value = pair.Value;
                                comando.Parameters.Add(param);
                            }
                        }

                        return comando.ExecuteNonQuery() > 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the provider message is kept here, not the SQL text, unlike the message
                // built in ExecutaComando.
                throw new ApplicationException(string.Format("Erro ao executar comando: {0}", ex.Message));
            }
            finally
            {
                if (Conexao != null) Conexao.Close();
            }
        }


        /// <summary>
        /// Parameterless form; the SQL text is sent as is.
        /// </summary>
        public bool GravarRegistro(string _Comando)
        {
            return GravarRegistro(_Comando, null);
        }


        /// <summary>
        /// Checa se a tabela informada existe
        /// </summary>
        /// <param name="NomeTabela"></param>
        /// <returns></returns>
        public bool ChecaExistenciaTabela(string NomeTabela, Conexoes.TipoServidor _tipoServidor)
        {
            string Comando;
            Dictionary<string, object> parametros = new Dictionary<string, object>();

            // The dialect of the lookup comes from the _tipoServidor argument, while
            // ExecutaComando picks the connection from the global configuration, so the two must
            // agree for the query to run against the right server. Any other enum value returns
            // false without querying.
            switch (_tipoServidor)
            {
                case Conexoes.TipoServidor.SqlServer:
                    {
                        Comando = "Select TABLE_NAME From Information_Schema.Tables where TABLE_NAME = @NomeTabela";
                        break;
                    }
                case Conexoes.TipoServidor.FireBird:
                    {
                        // RDB$SYSTEM_FLAG=0 limits the search to user tables, leaving out
                        // Firebird's own system relations.
                        Comando = "SELECT RDB$RELATION_NAME FROM RDB$RELATIONS WHERE RDB$SYSTEM_FLAG=0 and RDB$RELATION_NAME = @NomeTabela";
                        break;
                    }
                default:
                    return false;
            }

            // The table name is bound as a parameter and compared by value, so it must match the
            // name as stored in the catalog.
            parametros.Add("@NomeTabela", NomeTabela);

            DataTable dt = ExecutaComando(Comando, parametros);

            // A null table already means no match, since ExecutaComando never returns an empty
            // one. A database error is not turned into false here; it propagates as
            // ApplicationException.
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Devolver arquivo serializado em formato de array de bytes
        /// </summary>
        /// <param name="_arqEnviado"></param>
        /// <returns></returns>
        public static byte[] DevolveArrayByte(string _arqEnviado)
        {
            // Converts with UTF-8, so non-ASCII characters take more than one byte each; for
            // example "ação" becomes six bytes.
            UTF8Encoding encoding = new UTF8Encoding();

            return encoding.GetBytes(_arqEnviado);
        }

        /// <summary>
        /// Devolve array de bytes em formato de arquivo serializado
        /// </summary>
        /// <param name="_arqGravado"></param>
        /// <returns></returns>
        public static string DevolveString(byte[] _arqGravado)
        {
            // Decodes with the same UTF-8 encoding used by DevolveArrayByte, so a string passed
            // through both comes back unchanged.
            UTF8Encoding encoding = new UTF8Encoding();

            return encoding.GetString(_arqGravado);
        }
    }
}

/*
 * Looks up a user row by its Apelido and maps it into a Usuarios object, and forwards
 * table-existence checks to ExecutorSql.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using PelroRix.Modelo;

namespace PelroRix.Repositorio
{
    public class RepositorioUsuario
    {
        private ExecutorSql Executor = new ExecutorSql();

        public Usuarios VerificaExistencia(string login)
        {
            StringBuilder Comando = new StringBuilder();
            Comando.Append("Select Codigo, Apelido, Senha, Empresa from Usuarios where Apelido = @p1");

            Usuarios usuario = new Usuarios();
            Dictionary<string, object> parametros = new Dictionary<string, object>();
            // The login is bound as @p1 and compared as a whole value against Apelido.
            parametros.Add("@p1", login);

            DataTable dt = Executor.ExecutaComando(Comando.ToString(), parametros);

            // No match returns null, not an empty Usuarios. Database errors are not caught here
            // and reach the caller as ApplicationException.
            if ((dt != null) && (dt.Rows.Count > 0))
            {
                DataRow dr = dt.Rows[0];

                usuario.IdUsuario = (dr["Codigo"]  != DBNull.Value) ? Convert.ToInt32(dr["Codigo"].ToString()) : 0;
                usuario.Login = (dr["Apelido"]   != DBNull.Value) ? dr["Apelido"].ToString() : string.Empty;
                // The stored password text is trimmed before it is kept.
                usuario.SenhaCriptografada = (dr["Senha"]     != DBNull.Value) ? dr["Senha"].ToString().Trim() : string.Empty;
                // A null Empresa defaults to company 1, while a null Codigo becomes 0.
                usuario.Empresa = (dr["Empresa"]   != DBNull.Value) ? Convert.ToInt32(dr["Empresa"]) : 1;
                
                return usuario;
            }

            return null;
        }

        /// <summary>
        /// Verifica se a Tabela passada como parametro existe no banco de dados
        /// </summary>
        /// <param name="nomeTabela"></param>
        /// <returns></returns>
        public bool VerificaExistenciaTabela(string nomeTabela, Conexoes.TipoServidor _tipoServidor)
        {
            // Gives the same result as ChecaExistenciaTabela; the server type passed in decides
            // which catalog query is used.
            if (!Executor.ChecaExistenciaTabela(nomeTabela, _tipoServidor))
                return false;

            return true;
        }
    }
}

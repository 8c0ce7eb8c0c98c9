/*
 * Reads company data: the name from Empresas, and the CNPJ and state from the Entidades row whose
 * code is the letter M followed by the company number padded to six digits. Each method builds its
 * SQL text and runs it through this repository's own ExecutorSql. The name and CNPJ lookups fall
 * back to an empty string when nothing is found or any error occurs, while the state lookup throws
 * ApplicationException instead.
 */
using System;
using System.Text;
using PelroRix.Modelo;
using System.Data;


namespace PelroRix.Repositorio
{
    public class RepositorioEmpresa
    {
        private ExecutorSql Executor;

        public RepositorioEmpresa()
        {
            Executor = new ExecutorSql();
        }

        /// <summary>
        /// Obtem o nome da empresa passada como parametro
        /// </summary>
        /// <param name="Codigo"></param>
        /// <returns></returns>
        public string ObterNomeDaEmpresa(int idEmpresa)
        {
            StringBuilder Comando = new StringBuilder();
            
            // The integer is written straight into the SQL text; as an int it can only render as
            // digits with an optional minus sign.
            Comando.Append(string.Format("Select Nome from Empresas where Codigo = {0}", idEmpresa.ToString()));

            try
            {
                DataTable dt = Executor.ExecutaComando(Comando.ToString());

                // A non-null table always has at least one row, so Rows[0] is the first matching
                // company. A DBNull name becomes an empty string through ToString.
                if (dt != null)
                    return dt.Rows[0][0].ToString();
            }
            catch (Exception) { return string.Empty; }

            return string.Empty;
        }

        /// <summary>
        /// Retorna o cnpj da empresa de acordo com a lista de empresas selecionada
        /// </summary>
        /// <returns></returns>
        public string ObterCnpjEmpresa(int idEmpresa)
        {
            StringBuilder Comando = new StringBuilder();

            // The format pads the id to six digits after the letter M, so 42 becomes 'M000042'.
            // 1234567 stays 'M1234567', because the pattern only sets a minimum width.
            Comando.Append(string.Format("Select NumCNPJ from Entidades where Codigo = 'M{0:000000}'", idEmpresa));

            try
            {
                DataTable dt = Executor.ExecutaComando(Comando.ToString());

                if (dt != null)
                    return dt.Rows[0][0].ToString();
            }
            catch (Exception){ return string.Empty; }

            return string.Empty;
        }


        /// <summary>
        /// Métodoq eu retorna a sigla do estado da empresa passada como parâmetro
        /// </summary>
        /// <param name="idEmpresa"></param>
        /// <returns></returns>
        public string ObterEstadoEmpresa(int idEmpresa)
        {
            StringBuilder Comando = new StringBuilder();

            Comando.AppendLine(" Select Cid.CodEstado");
            Comando.AppendLine("  From Entidades Ent");
            Comando.AppendLine("    Left Join Cidades Cid on Cid.Codigo = Ent.CodCidade");
            Comando.AppendLine(string.Format("Where Ent.Codigo = 'M{0:000000}'", idEmpresa));

            try
            {
                DataTable dt = Executor.ExecutaComando(Comando.ToString());

                // The not-found exception is raised inside the try, so the catch below rewraps it
                // and the caller sees both messages joined. Because of the left join, a missing
                // city gives DBNull, which ToString turns into an empty string.
                if (dt != null)
                    return dt.Rows[0][0].ToString();
                else
                    throw new ApplicationException(string.Format("Não foi encontrada nenhuma entidade com o Código: M{0:000000}", idEmpresa));
            }
            catch (Exception ex) 
            { 
                throw new ApplicationException(string.Format("Erro ao obter o estado da empresa. {0}", ex.Message));
            }
        }


        /// <summary>
        /// Retorna o datatable com todas as empresas
        /// </summary>
        /// <returns></returns>
        public DataTable CarregaEmpresas()
        {
            StringBuilder Comando = new StringBuilder();

            Comando.Append("Select * from Empresas");

            // Returns null, not an empty table, when Empresas has no rows.
            return Executor.ExecutaComando(Comando.ToString());
        }
    }
}

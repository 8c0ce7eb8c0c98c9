/*
 * Loads an entity by its code from Entidades, joined with its city, and maps the first row into an
 * Entidades model object. ObterDadosEntidade runs the parameterized query, ObterEntidade picks the
 * first row, and MontaEntidade copies each column, turning DBNull into an empty string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using PelroRix.Modelo;

namespace PelroRix.Repositorio
{
    public class RepositorioEntidade
    {
        private ExecutorSql Executor;

        public RepositorioEntidade()
        {
            Executor = new ExecutorSql();
        }

        /// <summary>
        /// Obtem os dados da entidade informanda
        /// </summary>
        /// <param name="CodEntidade"></param>
        /// <returns></returns>
        public DataTable ObterDadosEntidade(string CodEntidade)
        {
            StringBuilder Comando = new StringBuilder();
            Dictionary<string, object> Parametros = new Dictionary<string, object>();

            Comando.AppendLine("Select E.Codigo, E.RazaoSocial, E.Endereco, E.Bairro, E.Cep, E.NumCNPJ, E.TipoPessoa, ");
            Comando.AppendLine("E.NumInscricao, E.Telefone1, C.Nome, C.CodEstado ");
            Comando.AppendLine("from Entidades E ");
            // The left join keeps entities without a city; Nome and CodEstado are then DBNull and
            // map to empty strings.
            Comando.AppendLine("left join Cidades C on C.Codigo = E.CodCidade ");
            Comando.AppendLine("Where E.Codigo = @Codigo");

            // Codigo is a string key, so the caller passes the full code as stored, such as the
            // 'M000042' form built in RepositorioEmpresa.
            Parametros.Add("@Codigo", CodEntidade);

            try
            {
                return Executor.ExecutaComando(Comando.ToString(), Parametros);
            }
            catch (Exception)
            {
                // Every failure, including connection errors, collapses to null here. Callers
                // cannot tell that apart from an entity that does not exist.
                return null;
            }
        }


        /// <summary>
        /// Obtem os dados passados como parametro e monta a classe 
        /// Entidades
        /// </summary>
        /// <param name="CodEntidade"></param>
        /// <returns></returns>
        public Entidades ObterEntidade(string CodEntidade)
        {
            DataTable dt = ObterDadosEntidade(CodEntidade);

            // ObterDadosEntidade returns null both for no rows and for errors, so this method
            // returns null in either case. When codes repeat, only the first row is used.
            if (dt != null && dt.Rows.Count > 0)
                return MontaEntidade(dt.Rows[0]);

            return null;
        }


        /// <summary>
        /// Monta a classe Entidades
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        public Entidades MontaEntidade(DataRow row)
        {
            // Reads columns by the names selected in ObterDadosEntidade, so the row must come from
            // a query with those same columns; a missing column makes the DataRow indexer throw.
            // The city column arrives as Nome and becomes NomeCidade.
            Entidades Entidade = new Entidades();

            Entidade.CodEntidade = (row["Codigo"] != DBNull.Value) ? row["Codigo"].ToString() : string.Empty;
            Entidade.RazaoSocial = (row["RazaoSocial"] != DBNull.Value) ? row["RazaoSocial"].ToString() : string.Empty;
            Entidade.Endereco = (row["Endereco"] != DBNull.Value) ? row["Endereco"].ToString() : string.Empty;
            Entidade.Bairro = (row["Bairro"] != DBNull.Value) ? row["Bairro"].ToString() : string.Empty;
            Entidade.Cep = (row["Cep"] != DBNull.Value) ? row["Cep"].ToString() : string.Empty;
            Entidade.NomeCidade = (row["Nome"] != DBNull.Value) ? row["Nome"].ToString() : string.Empty;
            Entidade.UF = (row["CodEstado"] != DBNull.Value) ? row["CodEstado"].ToString() : string.Empty;
            Entidade.CNPJ = (row["NumCNPJ"] != DBNull.Value) ? row["NumCNPJ"].ToString() : string.Empty;
            Entidade.NumInscricao = (row["NumInscricao"] != DBNull.Value) ? row["NumInscricao"].ToString() : string.Empty;
            Entidade.Telefone = (row["Telefone1"] != DBNull.Value) ? row["Telefone1"].ToString() : string.Empty;
            Entidade.TipoPessoa = (row["TipoPessoa"] != DBNull.Value) ? row["TipoPessoa"].ToString() : string.Empty;

            return Entidade;
        }
    }
}

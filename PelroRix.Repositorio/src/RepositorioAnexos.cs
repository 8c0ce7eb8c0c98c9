/*
 * Reads and writes rows of the Anexos table, which are keyed by Empresa, Codigo and Sequencia.
 * PegaProximoAnexo derives the next Sequencia from the current maximum for one Empresa and Codigo.
 * GravarAnexo inserts one row built from an Anexos object. Both build parameterized SQL and hand
 * it to the class's own ExecutorSql.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using PelroRix.Modelo;

namespace PelroRix.Repositorio
{
    public class RepositorioAnexos
    {
        ExecutorSql Executor;

        public RepositorioAnexos()
        {
            Executor = new ExecutorSql();
        }

        /// <summary>
        /// Returns the highest Sequencia for the Empresa and Codigo plus one. With rows 1, 2 and 3,
        /// Max gives 3 and the result is 4. With no rows, Max yields NULL, which is read as 0, so
        /// the result is 1. A stored maximum above the short range makes Convert.ToInt16 throw.
        /// </summary>
        public short PegaProximoAnexo(int _empresa, int _codigo)
        {
            StringBuilder SQL = new StringBuilder();
            Dictionary<String, Object> parametros = new Dictionary<string, object>();

            SQL.AppendLine("Select Max(Sequencia) as Ultimo from Anexos ");
            SQL.AppendLine("where Empresa = @Empresa and Codigo = @Codigo");
            parametros.Add("@Empresa", _empresa);
            parametros.Add("@Codigo", _codigo);

            short proximo = 0;
            try
            {
                DataTable dt = Executor.ExecutaComando(SQL.ToString(), parametros);
                if ((dt != null) && (dt.Rows.Count > 0))
                {
                    DataRow row;

                    row = dt.Rows[0];
                    proximo = row["Ultimo"] != DBNull.Value ? Convert.ToInt16(row["Ultimo"]) : (short)0;
                }
                proximo++;
            }
            catch (Exception e)
            {
                // Sem o máximo lido não há próxima sequência: devolver 1 colidiria com um anexo existente.
                throw e;
            }
            return proximo;
        }

        /// <summary>
        /// Always inserts and never updates, so the Sequencia on the object goes to the database
        /// exactly as given. CaminhoArquivo and TransacaoEmpresas are trimmed, so either one being
        /// null throws before any SQL runs. The result is whatever GravarRegistro returns.
        /// </summary>
        public bool GravarAnexo(Anexos _umAnexo)
        {
            Dictionary<string, Object> parametros = new Dictionary<string, object>();
            StringBuilder SQLComando = new StringBuilder();

            parametros.Clear();
            SQLComando.AppendLine("Insert into Anexos(Empresa, Codigo, Sequencia, CodTipoAnexo, Caminho, Arquivo, StatusTransacao, TransacaoEmpresas) ");
            SQLComando.AppendLine(" values(@Empresa, @Codigo, @Sequencia, @CodTipoAnexo, @Caminho, @Arquivo, @Status, @Transacao)");

            parametros.Add("@Empresa", _umAnexo.Empresa);
            parametros.Add("@Codigo", _umAnexo.Codigo);
            parametros.Add("@Sequencia",_umAnexo.Sequencia);
            parametros.Add("@CodTipoAnexo",_umAnexo.CodTipoAnexo);
            parametros.Add("@Caminho",_umAnexo.CaminhoArquivo.Trim());
            parametros.Add("@Arquivo",_umAnexo.Arquivo);
            parametros.Add("@Status",_umAnexo.StatusTransacao);
            parametros.Add("@Transacao", _umAnexo.TransacaoEmpresas.Trim());

            try
            {
                return Executor.GravarRegistro(SQLComando.ToString(), parametros);
            }
            catch (Exception e)
            {
                throw e;
            }

        }
    }
}

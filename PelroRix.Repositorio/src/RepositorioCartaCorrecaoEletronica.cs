/*
 * Stores and reads electronic correction letters (CartaCorrecaoEletronica rows), each keyed by
 * Empresa, TipoControle, CodControle and SequenciaEvento. ListaCorrecoes and ObterUltimoEvento
 * query by the first three key fields. ObterCartaCorrecao fetches a single event and maps it
 * through ObterDadosCartaCorrecao. SalvarCartaCorrecao first looks the full key up, then inserts
 * or updates one row. Each query goes through the class's own ExecutorSql instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Linq;
using PelroRix.Modelo;
using System.Data;

namespace PelroRix.Repositorio
{
    public class RepositorioCartaCorrecaoEletronica
    {
        ExecutorSql Executor;

        public RepositorioCartaCorrecaoEletronica()
        {
            Executor = new ExecutorSql();
        }

        /// <summary>
        /// The integer arguments are written into the SQL text with ToString, so no parameters
        /// dictionary is passed. Rows come back newest first, ordered by DataEvento.
        /// </summary>
        public DataTable ListaCorrecoes(int empresa, int tipoControle, int codControle)
        {
            StringBuilder SQL = new StringBuilder();

            SQL.AppendLine("Select * from CartaCorrecaoEletronica where Empresa = " + empresa.ToString());
            SQL.AppendLine(" and TipoControle = " + tipoControle.ToString() + " and CodControle = " + codControle.ToString());
            SQL.AppendLine(" order by DataEvento desc");

            return Executor.ExecutaComando(SQL.ToString());
        }

        /// <summary>
        /// A Max query without grouping returns exactly one row, so Rows[0] exists whenever a table
        /// comes back. With events 1 and 2 stored, the result is 2. With no events, Max is NULL and
        /// the result is 0; a null table also gives 0.
        /// </summary>
        public int ObterUltimoEvento(int empresa, int tipoControle, int codControle)
        {
            StringBuilder SQL = new StringBuilder();

            SQL.Append("Select Max(SequenciaEvento) as Ultimo from CartaCorrecaoEletronica where ");
            SQL.Append(string.Format("Empresa = {0} and TipoControle = {1} and CodControle = {2}", empresa, tipoControle, codControle));

            DataTable dt = Executor.ExecutaComando(SQL.ToString());
            if (dt != null)
                return dt.Rows[0][0] != DBNull.Value ? Convert.ToInt32(dt.Rows[0][0].ToString()) : 0;
            else
              return 0;
        }

        /// <summary>
        /// Returns null both when no row matches the four key values and when no table comes back.
        /// </summary>
        public CartaCorrecaoEletronica ObterCartaCorrecao(int empresa, int tipoControle, int codControle, int seqEvento)
        {
            try
            {
                StringBuilder SQL = new StringBuilder();

                SQL.Append("Select * from CartaCorrecaoEletronica ");
                // AppendLine ends this clause with a line break, and each following clause ends
                // with a space, so the filters stay separated in the final text.
                SQL.AppendLine(string.Format("where Empresa = {0} ", empresa));
                SQL.Append(string.Format("and TipoControle = {0} ", tipoControle));
                SQL.Append(string.Format("and CodControle = {0} ", codControle));
                SQL.Append(string.Format("and SequenciaEvento = {0}", seqEvento));

                DataTable dt = Executor.ExecutaComando(SQL.ToString());
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                        return ObterDadosCartaCorrecao(dt.Rows[0]);
                    else
                        return null;
                }
                else
                    return null;
            }
            catch (Exception e)
            {
                // Any failure, including one raised while mapping the row, is replaced by a plain
                // Exception that carries only the original message. The original exception is not
                // attached as the inner exception.
                throw new Exception(string.Format("Erro ao obter Carta de Correção! {0}", e.Message));
            }
        }

        /// <summary>
        /// Maps one row by column name; a missing column makes the indexer throw. NULL numbers
        /// become 0 and NULL texts become empty strings. A NULL DataEvento becomes the time of
        /// reading, so two reads of the same row can differ.
        /// </summary>
        private CartaCorrecaoEletronica ObterDadosCartaCorrecao(DataRow row)
        {
            CartaCorrecaoEletronica umaCarta = new CartaCorrecaoEletronica();

            umaCarta.Empresa = row["Empresa"] != DBNull.Value ? Convert.ToInt32(row["Empresa"]) : 0;
            umaCarta.TipoControle = row["TipoControle"] != DBNull.Value ? Convert.ToInt32(row["TipoControle"]) : 0;
            umaCarta.CodControle = row["CodControle"] != DBNull.Value ? Convert.ToInt32(row["CodControle"]) : 0;
            umaCarta.SequenciaEvento = row["SequenciaEvento"] != DBNull.Value ? Convert.ToInt32(row["SequenciaEvento"]) : 0;
            umaCarta.NomeArquivoXmlCCe = row["NomeArquivoXmlCCe"] != DBNull.Value ? row["NomeArquivoXmlCCe"].ToString() : string.Empty;
            umaCarta.ArquivoXmlCCe = row["ArquivoXmlCCe"] != DBNull.Value ? row["ArquivoXmlCCe"].ToString() : string.Empty;
            umaCarta.CorrecaoEfetuada = row["CorrecaoEfetuada"] != DBNull.Value ? row["CorrecaoEfetuada"].ToString() : string.Empty;
            umaCarta.StatusTransacao = row["StatusTransacao"] != DBNull.Value ? Convert.ToInt32(row["StatusTransacao"]) : 0;
            umaCarta.TransacaoEmpresas = row["TransacaoEmpresas"] != DBNull.Value ? row["TransacaoEmpresas"].ToString() : string.Empty;
            umaCarta.DataEvento = row["DataEvento"] != DBNull.Value ? Convert.ToDateTime(row["DataEvento"]) : DateTime.Now;

            return umaCarta;
        }

        /// <summary>
        /// TipoControle and CodControle come from the nota, while Empresa comes from its own
        /// argument. StatusTransacao is always set to 1 and TransacaoEmpresas to an empty string,
        /// whether the row is inserted or updated.
        /// </summary>
        public bool SalvarCartaCorrecao(NotasFiscais nota, string NomeArquivoXmlCCe, string xCorrecao, XDocument ArquivoXmlCCe, int SequenciaEvento, DateTime DataEvento, int empresa)
        {
            CartaCorrecaoEletronica umaCarta = new CartaCorrecaoEletronica();

            umaCarta.Empresa = empresa;
            umaCarta.TipoControle = nota.TipoControle;
            umaCarta.CodControle = nota.CodControle;
            umaCarta.SequenciaEvento = SequenciaEvento;
            umaCarta.NomeArquivoXmlCCe = NomeArquivoXmlCCe;
            // XDocument.ToString gives the indented XML text without the XML declaration, and that
            // text is what gets stored.
            umaCarta.ArquivoXmlCCe = ArquivoXmlCCe.ToString();
            umaCarta.CorrecaoEfetuada = xCorrecao;
            umaCarta.StatusTransacao = 1;
            umaCarta.TransacaoEmpresas = string.Empty;
            umaCarta.DataEvento = DataEvento;

            StringBuilder SQL = new StringBuilder();
            Dictionary<string, object> parametros = new Dictionary<string, object>();

            SQL.AppendLine("Select * from CartaCorrecaoEletronica");
            SQL.AppendLine("Where Empresa = @Empresa");
            SQL.AppendLine("  and TipoControle = @TipoControle");
            SQL.AppendLine("  and CodControle = @CodControle");
            SQL.AppendLine("  and SequenciaEvento = @SequenciaEvento");

            parametros.Add("@Empresa", umaCarta.Empresa);
            parametros.Add("@TipoControle", umaCarta.TipoControle);
            parametros.Add("@CodControle", umaCarta.CodControle);
            parametros.Add("@SequenciaEvento", umaCarta.SequenciaEvento);

            // The lookup decides between insert and update. Any existing row for the four key
            // values leads to an update, while an empty result or a null table leads to an insert.
            bool inserir = true;
            DataTable dt = Executor.ExecutaComando(SQL.ToString(), parametros);
            if (dt != null)
                if (dt.Rows.Count > 0)
                    inserir = false;

            SQL = new StringBuilder();
            // The same parameter names are added again below, and Dictionary.Add throws on a
            // duplicate key, so the dictionary must be emptied first.
            parametros.Clear();

            if (inserir)
            {
                SQL.AppendLine("Insert into CartaCorrecaoEletronica(Empresa, TipoControle, CodControle, SequenciaEvento, ");
                SQL.AppendLine("    NomeArquivoXmlCCe, ArquivoXmlCCe, CorrecaoEfetuada, StatusTransacao, TransacaoEmpresas, ");
                SQL.AppendLine("    DataEvento)");
                SQL.AppendLine(" Values (@Empresa, @TipoControle, @CodControle, @SequenciaEvento, ");
                SQL.AppendLine("    @NomeArquivoXmlCCe, @ArquivoXmlCCe, @CorrecaoEfetuada, @StatusTransacao, @TransacaoEmpresas, ");
                SQL.AppendLine("    @DataEvento)");
            }
            else
            {
                SQL.AppendLine("Update CartaCorrecaoEletronica");
                SQL.AppendLine("   Set NomeArquivoXmlCCe = @NomeArquivoXmlCCe");
                SQL.AppendLine("      ,ArquivoXmlCCe = @ArquivoXmlCCe");
                SQL.AppendLine("      ,CorrecaoEfetuada = @CorrecaoEfetuada");
                SQL.AppendLine("      ,StatusTransacao = @StatusTransacao");
                SQL.AppendLine("      ,TransacaoEmpresas = @TransacaoEmpresas");
                SQL.AppendLine("      ,DataEvento = @DataEvento");
                SQL.AppendLine("Where Empresa = @Empresa");
                SQL.AppendLine("  and TipoControle = @TipoControle");
                SQL.AppendLine("  and CodControle = @CodControle");
                SQL.AppendLine("  and SequenciaEvento = @SequenciaEvento");
            }

            // Both statements take these ten parameters. In the update, the four key parameters
            // appear only in the where clause, so a row's key never changes.
            parametros.Add("@Empresa", umaCarta.Empresa);
            parametros.Add("@TipoControle", umaCarta.TipoControle);
            parametros.Add("@CodControle", umaCarta.CodControle);
            parametros.Add("@SequenciaEvento", umaCarta.SequenciaEvento);
            parametros.Add("@NomeArquivoXmlCCe", umaCarta.NomeArquivoXmlCCe);
            parametros.Add("@ArquivoXmlCCe", umaCarta.ArquivoXmlCCe);
            parametros.Add("@CorrecaoEfetuada", umaCarta.CorrecaoEfetuada);
            parametros.Add("@StatusTransacao", umaCarta.StatusTransacao);
            parametros.Add("@TransacaoEmpresas", umaCarta.TransacaoEmpresas);
            parametros.Add("@DataEvento", umaCarta.DataEvento);

            return Executor.GravarRegistro(SQL.ToString(), parametros);

        }
    }
}

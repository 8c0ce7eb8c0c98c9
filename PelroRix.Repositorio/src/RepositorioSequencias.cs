/*
 * Keeps one counter per table name and company in the Sequencias table. ObterSequencia reads the
 * row for a Tabela and Empresa and maps it through ObterDadosSequencia. GravarSequencia looks up
 * the same key and then inserts or updates the row. The Tabela value is trimmed in both the lookup
 * and the write, so the two always match the same row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using PelroRix.Modelo;

namespace PelroRix.Repositorio
{
    public class RepositorioSequencias
    {
        private ExecutorSql Executor;

        public RepositorioSequencias()
        {
            Executor = new ExecutorSql();
        }

        /// <summary>
        /// Returns the first matching row mapped to a Sequencias object, or null when none matches
        /// or no table comes back. A null _tabela throws at Trim before any query runs.
        /// </summary>
        public Sequencias ObterSequencia(string _tabela, int _empresa)
        {

            StringBuilder SQL = new StringBuilder();
            
            SQL.AppendLine("Select * from Sequencias ");
            SQL.AppendLine("where Tabela = @Tabela ");
            SQL.Append("  and Empresa = @Empresa");

            Dictionary<string, Object> parametros = new Dictionary<string, object>();
            parametros.Add("@Tabela", _tabela.Trim());
            parametros.Add("@Empresa", _empresa);

            try
            {
                DataTable dt = Executor.ExecutaComando(SQL.ToString(), parametros);
                if ((dt != null) && (dt.Rows.Count > 0))
                {
                    return ObterDadosSequencia(dt.Rows[0]);                    
                }
                return null;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Writes the Sequencia, StatusTransacao and TransacaoEmpresas values as given; it does not
        /// increment anything itself.
        /// </summary>
        public bool GravarSequencia(Sequencias _umaSeq)
        {
            StringBuilder SQL = new StringBuilder();

            SQL.AppendLine("Select * from Sequencias ");
            SQL.AppendLine("where Tabela = @Tabela ");
            SQL.Append("  and Empresa = @Empresa");

            Dictionary<string, Object> parametros = new Dictionary<string, object>();
            parametros.Add("@Tabela",_umaSeq.Tabela.Trim());
            parametros.Add("@Empresa",_umaSeq.Empresa);

            DataTable dt = Executor.ExecutaComando(SQL.ToString(), parametros);

            StringBuilder SQLComando = new StringBuilder();

            parametros.Clear();
            // An empty result or a null table leads to an insert; an existing row for Tabela and
            // Empresa leads to an update.
            if ((dt == null) || (dt.Rows.Count == 0))
            {
                SQLComando.AppendLine("Insert into Sequencias(Tabela, Empresa, Sequencia, StatusTransacao, TransacaoEmpresas) ");
                SQLComando.AppendLine(" values(@Tabela, @Empresa, @Sequencia, @Status, @Transacao)");
            }
            else
            {
                SQLComando.AppendLine("Update Sequencias set Sequencia = @Sequencia, StatusTransacao = @Status, TransacaoEmpresas = @Transacao ");
                SQLComando.AppendLine("where Tabela = @Tabela and Empresa = @Empresa");
            }

            // A null TransacaoEmpresas is replaced with an empty string on the caller's own
            // object, so the change is visible after the call.
            if (_umaSeq.TransacaoEmpresas == null) _umaSeq.TransacaoEmpresas = string.Empty; 
            // Como na busca, o nome da tabela vai sem espaços.
            parametros.Add("@Tabela",_umaSeq.Tabela.Trim());
            parametros.Add("@Empresa",_umaSeq.Empresa);
            parametros.Add("@Sequencia",_umaSeq.Sequencia);
            parametros.Add("@Status",_umaSeq.StatusTransacao);
            parametros.Add("@Transacao",_umaSeq.TransacaoEmpresas);

            try
            {
                return Executor.GravarRegistro(SQLComando.ToString(),parametros);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Columns are looked up in upper case. DataRow lookup falls back to a case-insensitive
        /// match, so this works with the column names in any case. NULLs become 0 or empty strings.
        /// </summary>
        private Sequencias ObterDadosSequencia(DataRow row)
        {
            Sequencias umaSeq = new Sequencias();

            umaSeq.Tabela = row["TABELA"] != DBNull.Value ? row["TABELA"].ToString() : string.Empty;
            // Empresa is held as a short, so a stored value above 32767 makes Convert.ToInt16
            // throw.
            umaSeq.Empresa = row["EMPRESA"] != DBNull.Value ? Convert.ToInt16(row["EMPRESA"]) : (short)0;
            umaSeq.Sequencia = row["SEQUENCIA"] != DBNull.Value ? Convert.ToInt32(row["SEQUENCIA"]) : 0;
            umaSeq.StatusTransacao = row["STATUSTRANSACAO"] != DBNull.Value ? Convert.ToInt32(row["STATUSTRANSACAO"]) : 0;
            umaSeq.TransacaoEmpresas = row["TRANSACAOEMPRESAS"] != DBNull.Value ? row["TRANSACAOEMPRESAS"].ToString() : string.Empty;

            return umaSeq;
        }
    }
}

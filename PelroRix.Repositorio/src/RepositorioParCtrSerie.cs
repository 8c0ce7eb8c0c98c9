/*
 * Reads ParamControleSerie rows for one Empresa. ListarSeries returns only the series names.
 * PegarParametroPrincipal maps the row flagged as principal into a ParamControleSerie. Both
 * methods return null rather than an empty result when nothing comes back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using PelroRix.Modelo;

namespace PelroRix.Repositorio
{
    public class RepositorioParCtrSerie
    {
        ExecutorSql Executor;

        public RepositorioParCtrSerie()
        {
            Executor = new ExecutorSql();
        }

        /// <summary>
        /// Gives null, not an empty list, both when the company has no rows and when no table comes
        /// back, so callers must check for null before iterating.
        /// </summary>
        public List<String> ListarSeries(int empresa)
        {
            StringBuilder SQL = new StringBuilder();
            Dictionary<String, Object> parametros = new Dictionary<string, object>();
            List<string> listaSeries = new List<string>();
            SQL.AppendLine("Select Empresa, Serie, FlagPrincipal from ParamControleSerie ");

            SQL.Append("where Empresa = @P1");
            parametros.Add("@P1", empresa);

            DataTable dt = Executor.ExecutaComando(SQL.ToString(), parametros);
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // Index 1 is the Serie column, following the column order of the select
                        // above.
                        listaSeries.Add(row[1].ToString());
                    }
                }
                else
                {
                    listaSeries = null;
                }
            }
            else
            {
                listaSeries = null;
            }

            return listaSeries;
        }

        /// <summary>
        /// Uses the first row whose FlagPrincipal is 1. Returns null when there is none or when no
        /// table comes back.
        /// </summary>
        public ParamControleSerie PegarParametroPrincipal(int empresa)
        {
            StringBuilder SQL = new StringBuilder();
            Dictionary<String, Object> parametros = new Dictionary<string, object>();
            ParamControleSerie umParam = new ParamControleSerie();

            SQL.AppendLine("Select * from ParamControleSerie ");
            SQL.Append(" where Empresa = @P1 and FlagPrincipal = 1");
            parametros.Add("@P1", empresa);

            DataTable dt = Executor.ExecutaComando(SQL.ToString(), parametros);
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    
                    DataRow row;

                    row = dt.Rows[0];
                    // A NULL Empresa falls back to the configured company code rather than 0.
                    umParam.Empresa      = row["Empresa"]       != DBNull.Value ? Convert.ToInt32(row["Empresa"])  : PelroRix.Modelo.Configuracoes.configEmpresa.CodEmpresa;
                    // The direct cast needs the column to hold a string; any other type throws
                    // InvalidCastException.
                    umParam.Serie        = row["Serie"]         != DBNull.Value ? (string)row["Serie"]             : string.Empty;
                    umParam.FlagPrincipal = row["FlagPrincipal"] != DBNull.Value ? Convert.ToBoolean(row["FlagPrincipal"]) : false;
                    
                    return umParam;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
   }    
}

/*
 * Saves and reloads a stored filter text for a program, company and user, keyed on the PROGRAMA,
 * EMPRESA and CODUSUARIO columns of FILTROS. GravarFiltro first looks for an existing row and then
 * issues either an INSERT or an UPDATE, and ObterFiltro reads the row back through
 * ObterDadosFiltro. On Firebird the text is stored as UTF-8 bytes and decoded on read, while on
 * SQL Server it is stored as a trimmed string, so writing and reading must run under the same
 * tipoServidor. The program name is trimmed on every lookup and write, so keys match regardless of
 * surrounding spaces.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using PelroRix.Modelo;


namespace PelroRix.Repositorio
{
    public class RepositorioFiltros
    {
        private ExecutorSql Executor;

        public RepositorioFiltros()
        {
            Executor = new ExecutorSql();
        }

        public Filtros ObterFiltro(string _Programa, int _Empresa, int _Usuario)
        { 
             StringBuilder Comando = new StringBuilder();
             Dictionary<string, object> Parametros = new Dictionary<string, object>();

             Comando.Append("Select * from FILTROS where ");
             Comando.AppendLine("PROGRAMA = @PROGRAMA and ");
             Comando.AppendLine("EMPRESA = @EMPRESA and ");
             Comando.AppendLine("CODUSUARIO = @CODUSUARIO");

             // Trimmed the same way as in GravarFiltro, so a program name saved with trailing
             // spaces is still found.
             Parametros.Add("@PROGRAMA", _Programa.Trim());
             Parametros.Add("@EMPRESA", _Empresa);
             Parametros.Add("@CODUSUARIO", _Usuario);

            try
            {
                DataTable dt = Executor.ExecutaComando(Comando.ToString(), Parametros);

                // A non-null table has at least one row; if several rows share the key, only the
                // first is used.
                if (dt != null)
                {
                    return ObterDadosFiltro(dt.Rows[0]);
                }

                return null;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Insere os dados do filtro na tabela filtros caso já existam dados, atualiza
        /// de acordo com o filtro informado
        /// </summary>
        /// <param name="_filtros"></param>
        public bool GravarFiltro(Filtros _filtros)
        {
            StringBuilder Comando = new StringBuilder();

            Comando.AppendLine("Select * From Filtros");
            Comando.AppendLine(" Where Programa = @Programa");
            Comando.AppendLine(" and Empresa = @Empresa");
            Comando.AppendLine(" and CodUsuario = @Usuario");

            Dictionary<string, object> Parametros = new Dictionary<string, object>();

            Parametros.Add("@Programa", _filtros.Programa.Trim());
            Parametros.Add("@Empresa", _filtros.Empresa);
            Parametros.Add("@Usuario", _filtros.Usuario);

            // The lookup and the later write run as two separate commands on separate connections,
            // with nothing holding the row in between.
            DataTable dt = Executor.ExecutaComando(Comando.ToString(), Parametros);

            StringBuilder ComandoGravacao = new StringBuilder();
            Dictionary<string, object> ParametrosGravacao = new Dictionary<string, object>();

            //Captura o array de bytes do registro a ser gravado.
            byte[] arqReg = ExecutorSql.DevolveArrayByte(_filtros.Registro);

            // No existing row for the key means an INSERT. Otherwise the UPDATE below replaces
            // only the FILTROS column of the matching row.
            if (dt == null || dt.Rows.Count == 0)
            {
                ComandoGravacao.Append("Insert into FILTROS(PROGRAMA, EMPRESA, CODUSUARIO, FILTROS) ");
                ComandoGravacao.AppendLine("values (@PROGRAMA, @EMPRESA, @CODUSUARIO, @FILTROS)");

                // Programa vai sem espaços na gravação e nas buscas.
                ParametrosGravacao.Add("@PROGRAMA", _filtros.Programa.Trim());
                ParametrosGravacao.Add("@EMPRESA", _filtros.Empresa);
                ParametrosGravacao.Add("@CODUSUARIO", _filtros.Usuario);

                // Firebird receives the UTF-8 byte array computed above, while SQL Server receives
                // the text itself with surrounding spaces removed. The byte array is computed in
                // both cases but only used on Firebird.
                if (Configuracoes.configSistema.tipoServidor == Conexoes.TipoServidor.FireBird)
                    ParametrosGravacao.Add("@FILTROS", arqReg);
                else
                    ParametrosGravacao.Add("@FILTROS", _filtros.Registro.Trim());
            }
            else
            {
                ComandoGravacao.Append("Update FILTROS set Filtros = @FILTROS ");
                ComandoGravacao.Append("where Programa = @PROGRAMA and ");
                ComandoGravacao.Append("Empresa = @EMPRESA and ");
                ComandoGravacao.Append("CodUsuario = @CODUSUARIO ");

                ParametrosGravacao.Add("@PROGRAMA", _filtros.Programa.Trim());
                ParametrosGravacao.Add("@EMPRESA", _filtros.Empresa);
                ParametrosGravacao.Add("@CODUSUARIO", _filtros.Usuario);

                if (Configuracoes.configSistema.tipoServidor == Conexoes.TipoServidor.FireBird)
                    ParametrosGravacao.Add("@FILTROS", arqReg);
                else
                    ParametrosGravacao.Add("@FILTROS", _filtros.Registro.Trim());
            }

            try
            {
                // True only if the INSERT or UPDATE changed at least one row, as reported by
                // GravarRegistro.
                return Executor.GravarRegistro(ComandoGravacao.ToString(), ParametrosGravacao);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Carrega os dados nas classes correspondentes e retoran a classe filtro.
        /// </summary>
        /// <param name="_row"></param>
        /// <returns></returns>
        private Filtros ObterDadosFiltro(DataRow _row)
        {
            Filtros filtro = new Filtros();

            filtro.Programa = (_row["PROGRAMA"] != DBNull.Value) ? _row["PROGRAMA"].ToString() : string.Empty;
            // Values go through ToString before Convert.ToInt32, so the column may hold any
            // numeric type whose text form is a whole number; DBNull gives 0.
            filtro.Empresa = (_row["EMPRESA"] != DBNull.Value) ? Convert.ToInt32(_row["EMPRESA"].ToString()) : 0;
            filtro.Usuario = (_row["CODUSUARIO"] != DBNull.Value) ? Convert.ToInt32(_row["CODUSUARIO"].ToString()) : 0;

            if (Configuracoes.configSistema.tipoServidor == Conexoes.TipoServidor.FireBird)
            {
                // On Firebird the FILTROS column is expected to come back as a byte array, which
                // is decoded with the same UTF-8 encoding used when it was written.
                byte[] arqRecebido = (_row["FILTROS"] != DBNull.Value) ? (byte[])_row["FILTROS"] : null;
                filtro.Registro = ExecutorSql.DevolveString(arqRecebido);
            }
            else
                filtro.Registro = (_row["FILTROS"] != DBNull.Value) ? _row["FILTROS"].ToString() : string.Empty;

            return filtro;
        }
    }
}

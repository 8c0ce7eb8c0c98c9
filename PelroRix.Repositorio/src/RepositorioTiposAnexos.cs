/*
 * Loads every row and column of TiposAnexo, with no filter or order, and returns the DataTable
 * exactly as ExecutaComando gives it.
 */
using System.Data;
using System.Text;

namespace PelroRix.Repositorio
{
    public class RepositorioTiposAnexos
    {
        ExecutorSql Executor;

        public RepositorioTiposAnexos()
        {
            Executor = new ExecutorSql();
        }

        public DataTable CarregaTiposAnexo()
        {
            StringBuilder SQL = new StringBuilder();

            SQL.Append("Select * from TiposAnexo");

            return Executor.ExecutaComando(SQL.ToString());
        }

    }
}

/*
 * Holds the general settings. Its single value is the connections file path that FormLogin stores
 * on first use.
 */
using System;

namespace PelroRix.Modelo
{
    public class ConfigGeral
    {
        #region Variáveis
        private string caminhoMDB;
        #endregion

        #region Propriedades
        public string CaminhoMDB
        {
            get { return caminhoMDB; }
            set { caminhoMDB = value; }
        }
        #endregion
    }
}

/*
 * Plain data holder linking a company code to a series string, with a flag marking it as the main
 * one. Nothing here enforces a single main series per company.
 */
using System;

namespace PelroRix.Modelo
{
    public class ParamControleSerie
    {
        #region Variáveis
        private int empresa;
        private string serie;
        private bool flagPrincipal;
        #endregion

        #region Propriedades
        public int Empresa
        {
            get { return empresa; }
            set { empresa = value; }
        }

        public string Serie
        {
            get { return serie; }
            set { serie = value; }
        }

        public bool FlagPrincipal
        {
            get { return flagPrincipal; }
            set { flagPrincipal = value; }
        }
        #endregion
    }
}

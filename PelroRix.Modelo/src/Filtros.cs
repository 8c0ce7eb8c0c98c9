/*
 * Plain data holder that pairs a program name, a company code and a user code with one Registro
 * string, with no behaviour or validation.
 */
using System;

namespace PelroRix.Modelo
{
    public class Filtros
    {
        #region Variáveis
        /// <summary>
        /// Free text, so any lookup by program depends on callers using the same spelling.
        /// </summary>
        private string programa;
        private int empresa;
        private int usuario;
        private string registro;
        #endregion

        #region Propriedades
        public string Programa
        {
            get { return programa; }
            set { programa = value; }
        }

        public int Empresa
        {
            get { return empresa; }
            set { empresa = value; }
        }

        public int Usuario
        {
            get { return usuario; }
            set { usuario = value; }
        }

        public string Registro
        {
            get { return registro; }
            set { registro = value; }
        }
        #endregion
    }
}

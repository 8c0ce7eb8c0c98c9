/*
 * Container for the configured companies plus the code of the current one. With XmlSerializer each
 * list item becomes a RolEmpresas element and EmpresaAtual a single element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PelroRix.Modelo
{
    /// <summary>
    /// Lista das empresas configuradas, gravada como Xml em FILTROS ou em ConfigEmpresas.xml
    /// </summary>
    [XmlRoot()]
    public class ListaEmpresas
    {
        #region Variáveis
        /// <summary>
        /// Starts as an empty list, so a new instance never exposes null.
        /// </summary>
        private List<Empresas> rolEmpresas = new List<Empresas>();
        private int empresaAtual;
        #endregion

        #region Propriedades
        [XmlElement()]
        public List<Empresas> RolEmpresas
        {
            get { return rolEmpresas; }
            set { rolEmpresas = value; }
        }

        [XmlElement()]
        public int EmpresaAtual
        {
            get { return empresaAtual; }
            set { empresaAtual = value; }
        }
        #endregion
    }
}

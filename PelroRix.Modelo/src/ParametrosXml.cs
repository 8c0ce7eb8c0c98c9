/*
 * Holds a set of installation and update parameters and renders them as one self-closing
 * ParametrosXml element, built by hand rather than through XmlSerializer. GerarXml returns the
 * element as a string wrapped in literal double quotes, and SalvarXml writes the same element
 * without the quotes to a fixed file. Both use the same attribute order and escape every string
 * value with SecurityElement.Escape. Update is written through bool formatting, so it appears as
 * True or False.
 */
using System;
using System.IO;
using System.Text;
using System.Security;
using System.Windows.Forms;
using Utils;
using System.Xml.Serialization;

namespace PelroRix.Modelo
{
    [XmlRoot()]
    public class ParametrosXml
    {
        /// <summary>
        /// Only the file name. SalvarXml joins it to C:\Temp to get the full path.
        /// </summary>
        [XmlIgnore()]
        private const string NomeArquivo = "ParametrosPelroRix.XML";

        #region Variáveis
        private string aplicacao;
        private string instalacao;
        private string versao;
        private string data;
        private string download;
        private string origem;
        /// <summary>
        /// A new instance therefore writes Update='False' until the property is set.
        /// </summary>
        private bool update = false;
        private string versaoBase;
        #endregion

        #region Propriedades
        [XmlAttribute()]
        public string Aplicacao
        {
            get { return aplicacao; }
            set { aplicacao = value; }
        }

        [XmlAttribute()]
        public string Instalacao
        {
            get { return instalacao; }
            set { instalacao = value; }
        }

        [XmlAttribute()]
        public string Versao
        {
            get { return versao; }
            set { versao = value; }
        }

        [XmlAttribute()]
        public string Data
        {
            get { return data; }
            set { data = value; }
        }

        [XmlAttribute()]
        public string Download
        {
            get { return download; }
            set { download = value; }
        }

        [XmlAttribute()]
        public string Origem
        {
            get { return origem; }
            set { origem = value; }
        }

        [XmlAttribute()]
        public bool Update
        {
            get { return update; }
            set { update = value; }
        }

        [XmlAttribute()]
        public string VersaoBase
        {
            get { return versaoBase; }
            set { versaoBase = value; }
        }

        #endregion

        public string GerarXml()
        {
            // Builds the text by hand, so any attribute added later must be appended here and in
            // SalvarXml to keep the two outputs matching.
            StringBuilder strXML = new StringBuilder();
            // The result begins and ends with a literal double quote, for example "<ParametrosXml
            // Aplicacao='A&amp;B' ... />" for Aplicacao A&B.
            strXML.Append("\"<ParametrosXml");
            // Escape turns ' into &apos;, so values stay inside the single-quoted attributes. A
            // null value gives null, which string.Format writes as an empty attribute.
            strXML.Append(string.Format(" Aplicacao='{0}'", SecurityElement.Escape(Aplicacao)));
            strXML.Append(string.Format(" Instalacao='{0}'", SecurityElement.Escape(Instalacao)));
            strXML.Append(string.Format(" Versao='{0}'", SecurityElement.Escape(Versao)));
            strXML.Append(string.Format(" Data='{0}'", SecurityElement.Escape(Data)));
            strXML.Append(string.Format(" Download='{0}'", SecurityElement.Escape(Download)));
            strXML.Append(string.Format(" Origem='{0}'", SecurityElement.Escape(Origem)));
            strXML.Append(string.Format(" Update='{0}'", Update));
            strXML.Append(string.Format(" VersaoBase='{0}'", SecurityElement.Escape(VersaoBase)));
            strXML.Append(" />\"");
            return strXML.ToString();
        }

        /// <summary>
        /// Writes the same element without the surrounding quotes to C:\Temp\ParametrosPelroRix.XML,
        /// replacing any earlier file.
        /// </summary>
        public void SalvarXml()
        {
            try
            {
                // Does nothing if the folder already exists, and keeps WriteAllText from failing
                // when it is missing.
                Directory.CreateDirectory(@"C:\Temp");
                string xml = string.Format(@"C:\Temp\{0}", NomeArquivo);
                StringBuilder strXML = new StringBuilder();
                strXML.Append("<ParametrosXml");
                strXML.Append(string.Format(" Aplicacao='{0}'", SecurityElement.Escape(Aplicacao)));
                strXML.Append(string.Format(" Instalacao='{0}'", SecurityElement.Escape(Instalacao)));
                strXML.Append(string.Format(" Versao='{0}'", SecurityElement.Escape(Versao)));
                strXML.Append(string.Format(" Data='{0}'", SecurityElement.Escape(Data)));
                strXML.Append(string.Format(" Download='{0}'", SecurityElement.Escape(Download)));
                strXML.Append(string.Format(" Origem='{0}'", SecurityElement.Escape(Origem)));
                strXML.Append(string.Format(" Update='{0}'", Update));
                strXML.Append(string.Format(" VersaoBase='{0}'", SecurityElement.Escape(VersaoBase)));
                strXML.Append(" />");
                // Replaces any existing file and writes UTF-8 without a byte order mark.
                File.WriteAllText(xml, strXML.ToString());
            }
            catch (Exception ex)
            {
                // Callers see only an ApplicationException carrying the original message text. The
                // original exception is not attached as the inner exception.
                throw new ApplicationException(string.Format("Erro ao criar XML: {0}", ex.Message));
            }            
        }
    }
}

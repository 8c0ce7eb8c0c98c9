/*
 * Holds the program's process-wide settings in static members of Configuracoes, and loads or saves
 * them from several sources. General settings, companies and web-service endpoints come from XML
 * files in the application base directory; connections and each user's last connection come from
 * an Access database at CaminhoMDB, which must be set before ObterConexoes or
 * ObterUltimaConexaoUsuario runs. SetarConexao fills configSistema and StringConexao from a
 * Conexoes, and SetarEmpresa fills configEmpresa from a ListaEmpresas such as ObterEmpresas
 * returns. The validation methods replace the shared Mensagens list, which callers read
 * afterwards. WebService stores endpoint URLs keyed by the code GetCodIBGE_UF gives each state
 * abbreviation, and Ferramentas derives a numeric password from a user name and the current week.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace PelroRix.Modelo
{
    /// <summary>
    /// Every member is static, so each value here is shared by the whole process. Whatever one
    /// caller sets, every other reader sees, until it is set again.
    /// </summary>
    public class Configuracoes
    {
        //Chave publica e dados para geração da criptografia
        private const string ChavePublica = "CHAVE_PUBLICA_PLACEHOLDER";

        public const string NomePrograma = "PelroRix";

        //Configurações de Conexão atual
        public static Conexoes configSistema;

        //Configurações da Empresa atual
        public static Empresas configEmpresa;

        //Mensagens de erro na validação de dados
        public static List<string> Mensagens;

        public static string FormAtivo;

        //Lista das Conexões disponíveis para acesso ao banco de dados
        private static List<Conexoes> listaConexoes;
        public static List<Conexoes> ListaConexoes
        {
            get { return listaConexoes; }
            set { listaConexoes = value; }
        }

        /// <summary>
        /// Set only by SetarConexao. ObterConexoes builds a separate string on each Conexoes and
        /// never writes here.
        /// </summary>
        private static string stringConexao;
        public static string StringConexao
        {
            get { return stringConexao; }
            set { stringConexao = value; }
        }

        private static string nomeEmpresa;
        public static String NomeEmpresa
        {
            get { return nomeEmpresa; }
            set { nomeEmpresa = value; }
        }

        private static XmlDocument xmlEmpresas;
        public static XmlDocument XmlEmpresas
        {
            get { return xmlEmpresas; }
            set { xmlEmpresas = value; }
        }

        private static char operacaoXml;
        public static char OperacaoXml
        {
            get { return operacaoXml; }
            set { operacaoXml = value; }
        }

        private static string conexaoAtual;
        public static string ConexaoAtual
        {
            get { return conexaoAtual; }
            set { conexaoAtual = value; }
        }

        /// <summary>
        /// Path to the Access file that ObterConexoes and ObterUltimaConexaoUsuario open through
        /// the Jet OLE DB provider. It must be set before either runs, because both build their
        /// connection from it at call time.
        /// </summary>
        private static string caminhoMDB;
        public static String CaminhoMDB
        {
            get { return caminhoMDB; }
            set { caminhoMDB = value; }
        }

        private static Empresas.Local localCertificado;
        public static Empresas.Local LocalCertificado
        {
            get
            {
                return localCertificado;
            }

            set
            {
                localCertificado = value;
            }
        }

        /// <summary>
        /// Read by SetarEmpresa. While this is null, the logged user's company never overrides the
        /// list's current company.
        /// </summary>
        private static Usuarios usuarioLogado;
        public static Usuarios UsuarioLogado
        {
            get
            {
                return usuarioLogado;
            }

            set
            {
                usuarioLogado = value;
            }
        }

        //Retorna a VERSÃO do Programa ---------------------------------------------
        public static String VersaoCCe
        {
            get
            {
                String Versao = System.Reflection.Assembly.GetCallingAssembly().GetName().Version.ToString();
                return Versao.Substring(0, Versao.LastIndexOf("."));
            }
        }
        
		//Data de Compilação do Programa -------------------------------------------
        public static string DataAtual
        {
            get
            {
                // Uses the last write time of the calling assembly's file on disk, formatted by
                // the current culture. Copying or touching the file therefore changes the value.
                return File.GetLastWriteTime(System.Reflection.Assembly.GetCallingAssembly().Location).ToString();
            }
        }

        //Checa se existe o arquivo de configurações gerais
        public static bool ChecaExistencia()
        {
            // Only tests that the file exists. A file that exists but is malformed still returns
            // true and fails later in ObterConfigGeral.
            string CaminhoArquivoConfigGeral = ObterNomeArquivoConfigGeral();
            if (!File.Exists(CaminhoArquivoConfigGeral)) return false;
            return true;
        }

        //Salva as configurações gerais do programa
        public static void SalvarConfigGeral(ConfigGeral cfgGeral)
        {
            // XmlWriter.Create on a path creates or overwrites ConfigGeral.Xml in the base
            // directory, so a save replaces the whole file.
            try
            {
                //arquivo de configuração
                string nomeArquivoConfigGeral = ObterNomeArquivoConfigGeral();

                //Serializador de Xml
                XmlSerializer serializador = new XmlSerializer(typeof(ConfigGeral));

                //escritor do Xml
                XmlWriter writer = XmlWriter.Create(nomeArquivoConfigGeral);
                // An empty prefix mapped to an empty namespace stops XmlSerializer from adding its
                // default xmlns:xsi and xmlns:xsd declarations to the root element.
                XmlSerializerNamespaces nameSpaces = new XmlSerializerNamespaces();
                nameSpaces.Add(string.Empty, string.Empty);
                serializador.Serialize(writer, cfgGeral, nameSpaces);
                writer.Close();
            }
            catch (Exception Erro)
            {
                // Any failure is rethrown as ApplicationException. The message carries the
                // original message, the inner exception's message when there is one, and the stack
                // trace.
                throw new ApplicationException(string.Format("Erro ao salvar Configurações Gerais: {0}{1}{2}",
                    Erro.Message, Environment.NewLine,
                    string.Format("{0} - {1}", Erro.InnerException != null ? Erro.InnerException.Message : string.Empty,
                                                Erro.StackTrace)));
            }
        }

        //Obtém as configurações Gerais
        public static ConfigGeral ObterConfigGeral()
        {
            try
            {
                
                // Only ApplicationException is caught below. Errors from XmlReader or Deserialize,
                // such as malformed XML, reach the caller with their own type and are not wrapped.
                string nomeArquivoConfigGeral = ObterNomeArquivoConfigGeral();
                if (File.Exists(nomeArquivoConfigGeral))
                {
                    //Serializador de Xml
                    XmlSerializer serializador = new XmlSerializer(typeof(ConfigGeral));
                    //Leitor do Xml
                    using (XmlReader reader = XmlReader.Create(nomeArquivoConfigGeral))
                    {
                        return serializador.Deserialize(reader) as ConfigGeral;
                    }
                }
                // This exception is caught by the handler below and rewrapped, so the caller sees
                // both the "Erro ao ler" prefix and this text.
                throw new ApplicationException("Nenhuma configuração geral encontrada!");
            }
            catch (ApplicationException Erro)
            {
                throw new ApplicationException(string.Format("Erro ao ler Configurações Gerais: {0}", Erro.Message));
            }
        }

        //Busca as conexões existentes
        public static void ObterConexoes()
        {
            // The existing list object is cleared rather than replaced, so any code holding a
            // reference to ListaConexoes sees the refreshed rows. Repeated calls also never
            // accumulate duplicates.
            if (ListaConexoes == null) ListaConexoes = new List<Conexoes>();
            else ListaConexoes.Clear();

            OleDbConnection myAccessConn = new OleDbConnection(string.Format(
                "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}", CaminhoMDB));
            OleDbCommand myAccessCommand = new OleDbCommand("Select * from Conexoes order by NomeConexao", myAccessConn);
            try
            {
                myAccessConn.Open();
                OleDbDataReader myDataReader = myAccessCommand.ExecuteReader();
                if (myDataReader != null)
                {
                    while (myDataReader.Read())
                    {
                        Conexoes Btcon = new Conexoes();

                        Btcon.NomeConexao = myDataReader["NomeConexao"].ToString();
                        // Parsing ignores case, so "sqlserver" matches SqlServer. Text that
                        // matches no enum name throws ArgumentException, and the catch below turns
                        // it into the generic list error.
                        Btcon.tipoServidor = (Conexoes.TipoServidor) Enum.Parse(
                            typeof(Conexoes.TipoServidor), myDataReader["TipoServidor"].ToString(), true);
                        Btcon.ServerName = myDataReader["ServerName"].ToString();
                        Btcon.DataBase = myDataReader["DataBase"].ToString();
                        Btcon.UserName = myDataReader["UserName"].ToString();
                        // Each numeric column is converted from its text form. A null column reads
                        // as an empty string, which makes Convert.ToInt32 throw FormatException
                        // and aborts the whole list.
                        Btcon.FlagMultiCamada = Convert.ToInt32(myDataReader["FlagMultiCamada"].ToString());
                        Btcon.ServidorAplicacao = myDataReader["ServidorAplicacao"].ToString();
                        Btcon.Porta = Convert.ToInt32(myDataReader["Porta"].ToString());
                        Btcon.FlagSenhasCriptografadas = Convert.ToInt32(myDataReader["FlagSenhasCriptografadas"].ToString());

                        // The stored text is trimmed before it is decoded or used, so padding in
                        // the column never reaches the connection string.
                        string senha = myDataReader["Password"].ToString().Trim();
                        // Only the value 1 triggers DecodificaSenha. Any other flag value keeps
                        // the stored text as the password.
                        if (Btcon.FlagSenhasCriptografadas == 1) Btcon.Password = Conexoes.DecodificaSenha(senha);
                        else Btcon.Password = senha;

                        //Monta a StringConexao
                        StringBuilder strCon = new StringBuilder();
                        strCon.Append(string.Format("Data Source={0};", Btcon.ServerName));
                        strCon.Append(string.Format("Initial Catalog={0};", Btcon.DataBase));
                        // Only SqlServer connections get Persist Security Info. Other server types
                        // go straight from the catalog to the user.
                        if (Btcon.tipoServidor == Conexoes.TipoServidor.SqlServer)
                            strCon.Append(string.Format("Persist Security Info=true;"));
                        strCon.Append(string.Format("User ID={0};", Btcon.UserName));
                        strCon.Append(string.Format("Password={0};", Btcon.Password));
                        // Example: ServerName "srv", DataBase "db", SqlServer, user "u" and
                        // password "p" give "Data Source=srv;Initial Catalog=db;Persist Security
                        // Info=true;User ID=u;Password=p;".
                        Btcon.StringConexao = strCon.ToString();

                        ListaConexoes.Add(Btcon);
                    }
                }
            }
            catch (Exception Ex)
            {
                // Rethrown as a plain Exception carrying only the message, so the original
                // exception type and stack are not passed on.
                throw new Exception(string.Format("Erro ao obter Lista de Conexões: {0}", Ex.Message));
            }
            finally
            {
                // The finally block closes the connection on both success and failure, even after
                // the catch has rethrown.
                myAccessConn.Close();
            }
        }

        //Obtém a última conexão do usuário
        public static String ObterUltimaConexaoUsuario(string usuario)
        {
            string Ultima = string.Empty;

            OleDbConnection myAccessConn = new OleDbConnection(string.Format(
                "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}", CaminhoMDB));
            OleDbCommand myAccessCommand = new OleDbCommand(
                "Select UltimaConexao from Acessos where NomeUsuario = ?", myAccessConn);
            // OLE DB binds parameters by position to the "?" placeholder, so the name given here
            // is not used for matching. A null user is compared as an empty string.
            myAccessCommand.Parameters.AddWithValue("@NomeUsuario", usuario ?? string.Empty);

            try
            {
                myAccessConn.Open();
                OleDbDataReader myDataReader = myAccessCommand.ExecuteReader();
                if (myDataReader != null)
                {
                    // If several rows match, the last one read wins. With no match, the method
                    // returns string.Empty.
                    while (myDataReader.Read())
                    {
                        Ultima = myDataReader["UltimaConexao"].ToString();
                    }
                }

                return Ultima;
            }
            catch (Exception Ex)
            {
                throw new ApplicationException(string.Format("Erro ao tentar obter última conexão do usuário! {0}", Ex.Message));
            }
            finally
            {
                myAccessConn.Close();
            }
        }

        //Retorna o Xml das Empresas -----------------------------------------------
        public static string DevolveXml(ListaEmpresas empresas)
        {
            try
            {
                //Xml a ser preenchida
                StringBuilder qry = new StringBuilder();

                //Serializador de Xml
                XmlSerializer serializador = new XmlSerializer(typeof(ListaEmpresas));

                //escritor do Xml
                XmlWriter writer = XmlWriter.Create(qry);
                // Same namespace suppression as SalvarConfigGeral, so the XML returned here has no
                // xsi or xsd declarations.
                XmlSerializerNamespaces nameSpaces = new XmlSerializerNamespaces();
                nameSpaces.Add(string.Empty, string.Empty);
                serializador.Serialize(writer, empresas, nameSpaces);
                // Close flushes the writer's buffered output into qry. Reading qry before this
                // point could return incomplete XML.
                writer.Close();

                // Because the writer targets a StringBuilder, the XML declaration names utf-16.
                // ObterEmpresas parses this string back through XDocument.Parse.
                return qry.ToString();
            }
            catch (Exception Erro)
            {
                throw new ApplicationException(string.Format("Erro ao salvar Xml Empresas: {0}", Erro.Message));
            }
        }

        //Obtém a lista de empresas
        public static ListaEmpresas ObterEmpresas(string _xmlEmpresas)
        {
            try
            {
                XDocument doc = new XDocument();
                // Only string.Empty selects the file on disk. A null argument is not equal to
                // string.Empty, so it goes to XDocument.Parse, which throws, and the catch below
                // wraps the error.
                if (_xmlEmpresas != string.Empty) doc = XDocument.Parse(_xmlEmpresas);

                string nomeArquivoEmp = ObterNomeArquivoEmpresas();

                //Serializador de Xml
                XmlSerializer serializador = new XmlSerializer(typeof(ListaEmpresas));
                //Leitor do Xml
                XmlReader reader;
                if (_xmlEmpresas == string.Empty)
                {
                    // With no XML argument and no ConfigEmpresas.xml, this raises the "no company
                    // configuration" error, which the catch below prefixes.
                    if (!File.Exists(nomeArquivoEmp)) throw new ApplicationException("Nenhuma configuração de empresa encontrada!");
                    reader = XmlReader.Create(nomeArquivoEmp);
                }
                else
                    reader = doc.CreateReader();

                // The using block disposes whichever reader was chosen, file or in-memory, once
                // deserialization returns or fails.
                using (reader)
                {
                    return serializador.Deserialize(reader) as ListaEmpresas;
                }
            }
            catch (Exception Erro)
            {
                throw new ApplicationException(string.Format("Erro ao ler Empresas: {0}", Erro.Message));
            }
        }

        //Valida os dados da conexão
        public static void ValidaDados(Conexoes con)
        {
            // Replaces the shared list, so messages from any earlier validation are dropped. An
            // empty list afterwards means the connection passed.
            Mensagens = new List<string>();

            if (string.IsNullOrEmpty(con.ServerName)) Mensagens.Add("Informe o Servidor do Banco de Dados");
            if (string.IsNullOrEmpty(con.DataBase)) Mensagens.Add("Informe o Nome da Base de Dados");
        }

        //Valida os dados da Empresa
        public static void ValidaDadosEmpresa(Empresas emp)
        {
            Mensagens = new List<string>();

            // A company code of 0 counts as not informed.
            if (emp.CodEmpresa == 0) Mensagens.Add("Informe a Empresa.");
            if (string.IsNullOrEmpty(emp.CertificadoDigital)) Mensagens.Add("Informe o Certificado Digital.");
            if (string.IsNullOrEmpty(emp.PastaEnvio)) Mensagens.Add("Informe o caminho da Pasta de Envio.");
            if (string.IsNullOrEmpty(emp.PastaRetorno)) Mensagens.Add("Informe o caminho da Pasta de Retorno.");
            if (string.IsNullOrEmpty(emp.PastaBackup)) Mensagens.Add("Informe o caminho da Pasta de Backup.");
            // These defaults are written into the caller's object even when other checks add
            // messages. For example, TimeOutWebService 0 becomes 60, while 30 stays 30.
            if (emp.TimeOutWebService == 0) emp.TimeOutWebService = 60;
            if (emp.TempoResposta == 0) emp.TempoResposta = 5;
            if (string.IsNullOrEmpty(emp.VersaoCCe)) emp.VersaoCCe = "Versão 1.00";

            // Email fields are checked only when EnviarEmail is set, and the user name only when
            // UsaAutenticacao is also set. No password is checked here.
            if (emp.EnviarEmail)
            {
                if (string.IsNullOrEmpty(emp.Email)) Mensagens.Add("Informe o endereço de Email padrão");
                if (string.IsNullOrEmpty(emp.ServidorSmtp)) Mensagens.Add("Informe o servidor SMTP para envio");
                if (emp.UsaAutenticacao)
                    if (string.IsNullOrEmpty(emp.Usuario)) Mensagens.Add("Informe o usuário para autenticação");
            }

            // When SalvarPDF is off, PastaPDF is cleared so no old path stays in the saved
            // settings.
            if (emp.SalvarPDF)
            {
                if (string.IsNullOrEmpty(emp.PastaPDF)) Mensagens.Add("Informe o caminho da Pasta do PDF.");
            }
            else emp.PastaPDF = string.Empty;
        }

        //Seta a conexão atual do Sistema
        public static void SetarConexao(Conexoes con)
        {
            // Stores the caller's object itself, so later changes to con show through
            // configSistema. StringConexao, however, is built only once, here.
            configSistema = con;

            //Monta a StringConexao
            StringBuilder strCon = new StringBuilder();
            strCon.Append(string.Format("Data Source={0};", configSistema.ServerName));
            strCon.Append(string.Format("Initial Catalog={0};", configSistema.DataBase));
            if (configSistema.tipoServidor == Conexoes.TipoServidor.SqlServer)
            {
                strCon.Append("Persist Security Info=true;");
            }
            strCon.Append(string.Format("User ID={0};", configSistema.UserName));
            strCon.Append(string.Format("Password={0}", configSistema.Password));

            StringConexao = strCon.ToString();
        }

        //Seta a empresa atual do Usuário
        public static bool SetarEmpresa(ListaEmpresas listaEmp, bool usaEmpresaUsuario)
        {
            // The user's company overrides EmpresaAtual only when both conditions hold. The change
            // is written into listaEmp itself, so it persists after the call.
            if (usaEmpresaUsuario && UsuarioLogado != null)
            {
                // A user whose IdUsuario is 999 keeps the list's own EmpresaAtual instead of their
                // assigned company.
                if (UsuarioLogado.IdUsuario != 999)
                {
                    listaEmp.EmpresaAtual = UsuarioLogado.Empresa;
                }
            }

            // If several companies share the code, the first in RolEmpresas is chosen.
            Empresas config = listaEmp.RolEmpresas.Where(x => x.CodEmpresa == listaEmp.EmpresaAtual).FirstOrDefault();

            if (config != null)
            {
                try
                {
                    // Any exception from Descriptografar is caught below. Either way the company
                    // is selected and true is returned.
                    config.Descriptografar();

                    configEmpresa = config;

                    return true;
                }
                //caso a senha já esteja descriptografada
                catch (Exception)
                {
                    configEmpresa = config;

                    return true;
                }
            }
            // When no company matches, configEmpresa keeps whatever value it held before.
            return false;
        }

        //Obtém o nome do arquivo de configurações gerais
        private static string ObterNomeArquivoConfigGeral()
        {
            // Joins the base directory and file name with a backslash between them.
            string caminhoApp = AppDomain.CurrentDomain.BaseDirectory;
            return string.Format("{0}\\{1}", caminhoApp, "ConfigGeral.Xml");
        }

        //Obtém o nome do arquivo de empresas
        private static string ObterNomeArquivoEmpresas()
        {
            string caminhoApp = AppDomain.CurrentDomain.BaseDirectory;
            return string.Format("{0}\\{1}", caminhoApp, "ConfigEmpresas.xml");
        }

        /// <summary>
        /// Obtém a configuração das Urls de produção e homologação do Webservice
        /// </summary>
        public static WebService ObterConfigWebService()
        {
            // These three variables live outside the try block so the catch can report which
            // environment, abbreviation and code were being processed when the failure happened.
            int codIBGE_UF = 0;
            string UF = string.Empty;
            string ambiente = string.Empty;
            try
            {
                string startupPath = AppDomain.CurrentDomain.BaseDirectory;

                string arquivoXML = "ConfigWebServices.xml";

                // The base directory and file name are joined with no separator, so the path is
                // right only when BaseDirectory ends with one.
                string nomeArquivoXML = string.Format("{0}{1}", startupPath, arquivoXML);

                XDocument doc = XDocument.Load(nomeArquivoXML);

                XElement root = doc.Root;
                if (root == null)
                    return null;

                WebService Ws = new WebService();

                //Carrega para ambiente de Produção
                ambiente = "Produção";
                // The root must contain a Producao element. If it is missing, Element returns null
                // and the loop throws, which the catch below reports. In each child, the first
                // attribute is the state abbreviation and the text is the URL.
                foreach (XElement xel in root.Element(XName.Get("Producao")).Elements())
                {
                    string sigla_UF = xel.FirstAttribute.Value;
                    string urlEndpoint = xel.Value;

                    codIBGE_UF = WebService.GetCodIBGE_UF(sigla_UF);
                    UF = sigla_UF;

                    // Dictionary.Add throws on a repeated key. Two entries with the same
                    // abbreviation fail this way, as do two unrecognised abbreviations, since both
                    // map to 99. For example, an entry whose first attribute is "SP" is stored
                    // under key 35.
                    Ws.UrlProducao.Add(codIBGE_UF, urlEndpoint);
                }

                //Carrega para ambiente de Homologação
                ambiente = "Homologação";
                foreach (XElement xel in root.Element(XName.Get("Homologacao")).Elements())
                {
                    string sigla_UF = xel.FirstAttribute.Value;
                    string urlEndpoint = xel.Value;

                    codIBGE_UF = WebService.GetCodIBGE_UF(sigla_UF);
                    UF = sigla_UF;

                    Ws.UrlHomologacao.Add(codIBGE_UF, urlEndpoint);
                }

                return Ws;
            }
            catch (Exception)
            {
                // The original exception is discarded. Only the environment, abbreviation and code
                // last assigned are reported; if loading fails before the loops, these are empty,
                // empty and 0.
                throw new ApplicationException(string.Format("Erro ao incluir WebService! Ambiente: {0} - UF: {1} - CodIbge: {2}", ambiente, UF, codIBGE_UF));
            }
        }

        /// <summary>
        /// Obtém a configuração das Urls de produção e homologação do Webservice de Status
        /// </summary>
        public static WebService ObterConfigWebServiceStatus()
        {
            // Reads ConfigWebServicesStatus.xml, which has the same layout as the file
            // ObterConfigWebService reads. There is no try/catch here, so a missing file, a
            // missing element or a repeated key throws its original exception to the caller.
            string startupPath = AppDomain.CurrentDomain.BaseDirectory;

            string arquivoXML = "ConfigWebServicesStatus.xml";

            string nomeArquivoXML = string.Format("{0}{1}", startupPath, arquivoXML);

            XDocument doc = XDocument.Load(nomeArquivoXML);

            XElement root = doc.Root;
            if (root == null)
                return null;

            WebService Ws = new WebService();

            string sigla_UF; string urlEndpoint;

            foreach (XElement xel in root.Element(XName.Get("Producao")).Elements())
            {
                sigla_UF = xel.FirstAttribute.Value;
                urlEndpoint = xel.Value;

                Ws.UrlProducao.Add(WebService.GetCodIBGE_UF(sigla_UF), urlEndpoint);
            }

            foreach (XElement xel in root.Element(XName.Get("Homologacao")).Elements())
            {
                sigla_UF = xel.FirstAttribute.Value;
                urlEndpoint = xel.Value;

                Ws.UrlHomologacao.Add(WebService.GetCodIBGE_UF(sigla_UF), urlEndpoint);
            }

            return Ws;
        }

        /// <summary>
        /// Obtém a configuração das Urls de produção e homologação do Webservice de Consulta
        /// </summary>
        public static WebService ObterConfigWebServiceConsulta()
        {
            // Same layout and behaviour as ObterConfigWebServiceStatus, applied to
            // ConfigWebServicesConsulta.xml. Errors are not wrapped.
            string startupPath = AppDomain.CurrentDomain.BaseDirectory;

            string arquivoXML = "ConfigWebServicesConsulta.xml";

            string nomeArquivoXML = string.Format("{0}{1}", startupPath, arquivoXML);

            XDocument doc = XDocument.Load(nomeArquivoXML);

            XElement root = doc.Root;
            if (root == null)
                return null;

            WebService Ws = new WebService();

            string sigla_UF; string urlEndpoint;

            foreach (XElement xel in root.Element(XName.Get("Producao")).Elements())
            {
                sigla_UF = xel.FirstAttribute.Value;
                urlEndpoint = xel.Value;

                Ws.UrlProducao.Add(WebService.GetCodIBGE_UF(sigla_UF), urlEndpoint);
            }

            foreach (XElement xel in root.Element(XName.Get("Homologacao")).Elements())
            {
                sigla_UF = xel.FirstAttribute.Value;
                urlEndpoint = xel.Value;

                Ws.UrlHomologacao.Add(WebService.GetCodIBGE_UF(sigla_UF), urlEndpoint);
            }

            return Ws;
        }
    }

    /// <summary>
    /// Classe com informações sobre uma Url de WebService
    /// </summary>
    public class WebService
    {
        /// <summary>
        /// Both maps are keyed by the number GetCodIBGE_UF returns for a state abbreviation.
        /// </summary>
        private Dictionary<int, string> ProducaoValue;
        private Dictionary<int, string> HomologacaoValue;

        public WebService()
        {
            // Both maps start empty, so the loaders above can call Add on a fresh instance
            // straight away.
            UrlProducao = new Dictionary<int, string>();
            UrlHomologacao = new Dictionary<int, string>();
        }

        public Dictionary<int, string> UrlProducao
        {
            get { return ProducaoValue; }
            set { ProducaoValue = value; }
        }

        public Dictionary<int, string> UrlHomologacao
        {
            get { return HomologacaoValue; }
            set { HomologacaoValue = value; }
        }

        /// <summary>
        /// The switch matches the abbreviation exactly and is case-sensitive. "RS" gives 43,
        /// "SVCAN" gives 98, and anything unmatched, such as "sp", gives 99.
        /// </summary>
        public static int GetCodIBGE_UF(string CodEstado)
        {
            int Cod_UF;

            switch (CodEstado)
            {
                case "AC":
                    Cod_UF = 12;
                    break;
                case "AL":
                    Cod_UF = 27;
                    break;
                case "AM":
                    Cod_UF = 13;
                    break;
                case "AP":
                    Cod_UF = 16;
                    break;
                case "BA":
                    Cod_UF = 29;
                    break;
                case "CE":
                    Cod_UF = 23;
                    break;
                case "DF":
                    Cod_UF = 53;
                    break;
                case "ES":
                    Cod_UF = 32;
                    break;
                case "GO":
                    Cod_UF = 52;
                    break;
                case "MA":
                    Cod_UF = 21;
                    break;
                case "MG":
                    Cod_UF = 31;
                    break;
                case "MS":
                    Cod_UF = 50;
                    break;
                case "MT":
                    Cod_UF = 51;
                    break;
                case "PA":
                    Cod_UF = 15;
                    break;
                case "PB":
                    Cod_UF = 25;
                    break;
                case "PE":
                    Cod_UF = 26;
                    break;
                case "PI":
                    Cod_UF = 22;
                    break;
                case "PR":
                    Cod_UF = 41;
                    break;
                case "RJ":
                    Cod_UF = 33;
                    break;
                case "RN":
                    Cod_UF = 24;
                    break;
                case "RO":
                    Cod_UF = 11;
                    break;
                case "RR":
                    Cod_UF = 14;
                    break;
                case "RS":
                    Cod_UF = 43;
                    break;
                case "SC":
                    Cod_UF = 42;
                    break;
                case "SE":
                    Cod_UF = 28;
                    break;
                case "SP":
                    Cod_UF = 35;
                    break;
                case "TO":
                    Cod_UF = 17;
                    break;
                case "SVCAN":
                    Cod_UF = 98;
                    break;
                case "SVCRS":
                    Cod_UF = 97;
                    break;
                default:
                    Cod_UF = 99;
                    break;
            }

            return Cod_UF;
        }
    }

    /// <summary>
    /// Computes a numeric password from a user name and the current week of the year. All working
    /// values are static fields, shared by every call and reset at the start of each one.
    /// </summary>
    public class Ferramentas
    {
        //Variáveis para cálculo de senha dos usuários
        private static int contadorI, contadorN, CodigoAsc, Senha, NumChave;
        private static char Letra;
        private static string Chave;
        private static int Semana;
        private static string NomeUsuario;

        /// <summary>
        /// The result is the sum of each character code times a repeating key digit, plus the
        /// zero-based week times the next key digit.
        /// </summary>
        public static int CalculaSenhaDinamicaUsuario(string usuario)
        {
            // The name must contain a hyphen, and only the part between the first and second
            // hyphen is used, so "1-ana" uses "ANA". A name with no hyphen makes index 1 throw
            // IndexOutOfRangeException.
            string[] txtusuario = usuario.Split('-');
            NomeUsuario = txtusuario[1].ToUpper();

            // Resets the shared fields so nothing carries over from an earlier call. contadorN
            // starts at -1, so the first increment selects the first key digit.
            IniciarVariaveis();

            //Verifica a semana do Ano
            System.Globalization.DateTimeFormatInfo dtfi = System.Globalization.DateTimeFormatInfo.CurrentInfo;
            System.Globalization.Calendar calendario = dtfi.Calendar;
            bool flag = false;
            // The week number follows the current culture's calendar, week rule and first day of
            // week. The same user can therefore get a different result on machines with different
            // culture settings.
            Semana = calendario.GetWeekOfYear(DateTime.Now, dtfi.CalendarWeekRule, dtfi.FirstDayOfWeek);

            // Trace for "AB" with key "56648": 'A' is 65 times 5, giving 325, and 'B' is 66 times
            // 6, giving 396, so Senha is 721.
            while (contadorI < NomeUsuario.Length)
            {
                contadorN++;
                Letra = Convert.ToChar(NomeUsuario.Substring(contadorI, 1));
                CodigoAsc = Convert.ToInt32(Letra);
                // Wrapping to 0 when the index reaches the key length makes the digits cycle 5, 6,
                // 6, 4, 8, 5, and so on.
                if (contadorN == Chave.Length) contadorN = 0;
                flag = Int32.TryParse(Chave.Substring(contadorN, 1), out NumChave);
                CodigoAsc *= NumChave;
                Senha += CodigoAsc;
                contadorI++;
            }

            // After the loop, the index moves one more step to pick the week multiplier. For "AB"
            // this is index 2, giving 6.
            contadorN++;
            if (contadorN == Chave.Length) contadorN = 0;
            flag = Int32.TryParse(Chave.Substring(contadorN, 1), out NumChave);

            // Week 53 is treated as week 1, and the decrement makes weeks zero-based. Continuing
            // "AB" in week 10: 721 plus 9 times 6 gives 775.
            if (Semana == 53) Semana = 1;
            Semana--;
            //Adiciona valor senha pela semana
            return Senha + (Semana * NumChave);
        }

        /// <summary>
        /// Called once at the start of every password calculation. Chave is reassigned here each
        /// time as well.
        /// </summary>
        private static void IniciarVariaveis()
        {
            Semana = 0;
            contadorI = 0;
            contadorN = -1;
            CodigoAsc = -1;
            Senha = 0;
            NumChave = 0;
            Letra = ' ';
            Chave = "56648";
        }
    }

    /// <summary>
    /// RolEventos is not initialised, so it stays null until a caller assigns a list.
    /// </summary>
    public class ListaEventos
    {
        private List<Eventos> btRolEventos;
        public List<Eventos> RolEventos
        {
            get { return btRolEventos; }
            set { btRolEventos = value; }
        }
    }

    /// <summary>
    /// Plain property holder with no validation. Every field starts at its type's default until
    /// set.
    /// </summary>
    public class CartaCorrecaoEletronica
    {
        private int btEmpresa;
        public int Empresa
        {
            get { return btEmpresa; }
            set { btEmpresa = value; }
        }

        private int btTipoControle;
        public int TipoControle
        {
            get { return btTipoControle; }
            set { btTipoControle = value; }
        }

        private int btCodControle;
        public int CodControle
        {
            get { return btCodControle; }
            set { btCodControle = value; }
        }

        private int btSequenciaEvento;
        public int SequenciaEvento
        {
            get { return btSequenciaEvento; }
            set { btSequenciaEvento = value; }
        }

        private string btNomeArquivoXmlCCe;
        public string NomeArquivoXmlCCe
        {
            get { return btNomeArquivoXmlCCe; }
            set { btNomeArquivoXmlCCe = value; }
        }

        private string btArquivoXmlCCe;
        public string ArquivoXmlCCe
        {
            get { return btArquivoXmlCCe; }
            set { btArquivoXmlCCe = value; }
        }

        private string btCorrecaoEfetuada;
        public string CorrecaoEfetuada
        {
            get { return btCorrecaoEfetuada; }
            set { btCorrecaoEfetuada = value; }
        }

        private int btStatusTransacao;
        public int StatusTransacao
        {
            get { return btStatusTransacao; }
            set { btStatusTransacao = value; }
        }

        private string btTransacaoEmpresas;
        public string TransacaoEmpresas
        {
            get { return btTransacaoEmpresas; }
            set { btTransacaoEmpresas = value; }
        }

        private DateTime btDataEvento;
        public DateTime DataEvento
        {
            get { return btDataEvento; }
            set { btDataEvento = value; }
        }

        private bool btSelecionada;
        public bool Selecionada
        {
            get { return btSelecionada; }
            set { btSelecionada = value; }
        }
    }
}

/*
 * Holds one company's settings and loads or saves them as XML. These include the environment, the
 * certificate, the working folders, timeouts, the SMTP mail options and the proxy options.
 * Criptografar and Descriptografar switch Usuario and Senha between plain and TDES-encrypted text.
 * The serialized Criptografado flag records which state the values are in, so a loaded file can be
 * decrypted and a second call in the same direction does nothing. Equality and hashing depend only
 * on CodEmpresa.
 */
using System;
using System.Xml.Serialization;
using Utils.Criptografia;
using System.Xml;

namespace PelroRix.Modelo
{
    /// <summary>
    /// Classe que representa as propriedades das empresas dos usuários
    /// </summary>
    [XmlRoot()]
    public class Empresas
    {

        /// <summary>
        /// Members carry explicit numbers, but XmlEnum with no name makes XmlSerializer write the
        /// member name itself, so renaming a member breaks files that were already saved.
        /// </summary>
        public enum TipoAmbiente
        {
            [XmlEnum]
            Homologação = 2,
            [XmlEnum]
            Produção = 1
        };
        /// <summary>
        /// Saved by member name, as with TipoAmbiente; the numbers matter only in code that casts
        /// the enum.
        /// </summary>
        public enum Local
        {
            [XmlEnum]
            LocalMachine = 0,
            [XmlEnum]
            CurrentUser = 1
        };
        [XmlIgnore]
        private const string ChavePublica = "CHAVE_PUBLICA_PLACEHOLDER";

        #region atributos

        /// <summary>
        /// Single backing field shared by TempoAjusteSefaz (the TimeSpan used in code) and
        /// AjusteTempo (its tick count in XML), so writing either property updates both.
        /// </summary>
        private TimeSpan ajusteTempo;

        private int codEmpresa;
        [XmlElement()]
        public int CodEmpresa
        {
            get { return codEmpresa; }
            set { codEmpresa = value; }
        }
        private TipoAmbiente ambiente;
        [XmlElement()]
        public TipoAmbiente Ambiente
        {
            get { return ambiente; }
            set { ambiente = value; }
        }
        private Local tipoLocal;
        [XmlElement()]
        public Local TipoLocal
        {
            get { return tipoLocal; }
            set { tipoLocal = value; }
        }
        private string certificadoDigital;
        [XmlElement()]
        public string CertificadoDigital
        {
            get { return certificadoDigital; }
            set { certificadoDigital = value; }
        }
        private string pastaEnvio;
        [XmlElement()]
        public string PastaEnvio
        {
            get { return pastaEnvio; }
            set { pastaEnvio = value; }
        }
        private string pastaRetorno;
        [XmlElement()]
        public string PastaRetorno
        {
            get { return pastaRetorno; }
            set { pastaRetorno = value; }
        }
        private string pastaBackup;
        [XmlElement()]
        public string PastaBackup
        {
            get { return pastaBackup; }
            set { pastaBackup = value; }
        }
        private DateTime dataValidade;
        [XmlElement()]
        public DateTime DataValidade
        {
            get { return dataValidade; }
            set { dataValidade = value; }
        }
        private int timeOutWebService;
        [XmlElement()]
        public int TimeOutWebService
        {
            get { return timeOutWebService; }
            set { timeOutWebService = value; }
        }
        private int tempoResposta;
        [XmlElement()]
        public int TempoResposta
        {
            get { return tempoResposta; }
            set { tempoResposta = value; }
        }
        private string versaoCCe;
        [XmlElement()]
        public string VersaoCCe
        {
            get { return versaoCCe; }
            set { versaoCCe = value; }
        }
        private bool enviarEmail;
        [XmlElement()]
        public bool EnviarEmail
        {
            get { return enviarEmail; }
            set { enviarEmail = value; }
        }
        private string email;
        [XmlElement()]
        public string Email
        {
            get { return email; }
            set { email = value; }
        }
        private string servidorSmtp;
        [XmlElement()]
        public string ServidorSmtp
        {
            get { return servidorSmtp; }
            set { servidorSmtp = value; }
        }
        private int porta;
        [XmlElement()]
        public int Porta
        {
            get { return porta; }
            set { porta = value; }
        }
        private bool usaAutenticacao;
        [XmlElement()]
        public bool UsaAutenticacao
        {
            get { return usaAutenticacao; }
            set { usaAutenticacao = value; }
        }
        private string usuario;
        [XmlElement()]
        public string Usuario
        {
            get { return usuario; }
            set { usuario = value; }
        }
        private string senha;
        [XmlElement()]
        public string Senha
        {
            get { return senha; }
            set { senha = value; }
        }
        private string corpoEmail;
        [XmlElement()]
        public string CorpoEmail
        {
            get { return corpoEmail; }
            set { corpoEmail = value; }
        }
        private bool criptografado;
        [XmlElement()]
        public bool Criptografado
        {
            get { return criptografado; }
            set { criptografado = value; }
        }
        private bool salvarPDF;
        [XmlElement()]
        public bool SalvarPDF
        {
            get { return salvarPDF; }
            set { salvarPDF = value; }
        }
        private string pastaPDF;
        [XmlElement()]
        public string PastaPDF
        {
            get { return pastaPDF; }
            set { pastaPDF = value; }
        }
        private short codTipoAnexo;
        [XmlElement()]
        public short CodTipoAnexo
        {
            get { return codTipoAnexo; }
            set { codTipoAnexo = value; }
        }
        /// <summary>
        /// XmlSerializer cannot round-trip a TimeSpan as a plain element, so this view is ignored
        /// and AjusteTempo carries the value instead.
        /// </summary>
        [XmlIgnore]
        public TimeSpan TempoAjusteSefaz
        {
            get { return ajusteTempo; }
            set { ajusteTempo = value; }
        }

        /// <summary>
        /// Stores the adjustment as ticks of 100 ns. For example, 1.5 seconds is saved as 15000000
        /// and rebuilt with new TimeSpan(15000000) on load. Negative tick counts give negative
        /// spans.
        /// </summary>
        [XmlElement("AjusteTempo")]
        public long AjusteTempo
        {
            get { return ajusteTempo.Ticks; }
            set { ajusteTempo = new TimeSpan(value); }
        }
        private DateTime dataHoraSefaz;
        [XmlElement()]
        public DateTime DataHoraSefaz
        {
            get { return dataHoraSefaz; }
            set { dataHoraSefaz = value; }
        }
        private bool utilizaSSL;
        [XmlElement()]
        public bool UtilizaSSL
        {
            get { return utilizaSSL; }
            set { utilizaSSL = value; }
        }
        private bool utilizarProxy;
        [XmlElement()]
        public bool UtilizarProxy
        {
            get { return utilizarProxy; }
            set { utilizarProxy = value; }
        }
        private string enderecoProxy;
        [XmlElement()]
        public string EnderecoProxy
        {
            get { return enderecoProxy; }
            set { enderecoProxy = value; }
        }
        private int portaProxy;
        [XmlElement()]
        public int PortaProxy
        {
            get { return portaProxy; }
            set { portaProxy = value; }
        }
        /// <summary>
        /// Built on demand and never serialized. EnderecoProxy "proxy" with PortaProxy 8080 gives
        /// "proxy:8080". A null address gives ":8080", because String.Format writes null as empty
        /// text.
        /// </summary>
        [XmlIgnore()]
        public string EnderecoCompletoProxy
        {
            get { return String.Format("{0}:{1}", EnderecoProxy, PortaProxy); }
        }
        private string usuarioProxy;
        [XmlElement()]
        public string UsuarioProxy
        {
            get { return usuarioProxy; }
            set { usuarioProxy = value; }
        }
        private string senhaProxy;
        [XmlElement()]
        public string SenhaProxy
        {
            get { return senhaProxy; }
            set { senhaProxy = value; }
        }
        #endregion atributos

        #region metodos
        /// <summary>
        /// Encrypts Usuario and Senha in place with TDES under ChavePublica and then sets the flag.
        /// No other field is touched.
        /// </summary>
        public void Criptografar()
        {
            // The flag guard stops already encrypted text from being encrypted a second time,
            // which would need two decryptions to read.
            if (!this.Criptografado)
            {
                Usuario = TDES.Encrypt(Usuario, ChavePublica);
                Senha = TDES.Encrypt(Senha, ChavePublica);
                Criptografado = true;
            }
        }
        /// <summary>
        /// Reverses Criptografar. It only acts when the flag says the values are encrypted, so
        /// calling it on plain values leaves them unchanged.
        /// </summary>
        public void Descriptografar()
        {
            if (Criptografado)
            {
                try
                {
                    // Both results go into locals first and are copied back only after both
                    // decryptions succeed. If either call throws, Usuario, Senha and the flag stay
                    // as they were, so the object is never half decrypted.
                    string usuarioAberto = Usuario, senhaAberta = Senha;
                    // An empty value is kept as it is rather than passed to TDES.Decrypt, so a
                    // company with no login saved still loads.
                    if (Usuario != string.Empty)
                        usuarioAberto = TDES.Decrypt(Usuario, ChavePublica);
                    if (Senha != string.Empty)
                        senhaAberta = TDES.Decrypt(Senha, ChavePublica);
                    Usuario = usuarioAberto;
                    Senha = senhaAberta;
                    // The flag is cleared last, after both fields hold plain text, so it matches
                    // the data that is actually stored.
                    Criptografado = false;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Two instances with the same CodEmpresa count as equal even if every other setting
        /// differs. List Contains, IndexOf and Remove therefore match a company by its code alone.
        /// </summary>
        public override bool Equals(object obj)
        {
            // verifica se o objeto não é nulo e se é do tipo correto
            Empresas outra = obj as Empresas;
            if (outra != null && outra.CodEmpresa == this.CodEmpresa)
            {
                // não há nada de especial na comparação
                return (true);
            }
            else
            {
                return (false);
            }
        }

        /// <summary>
        /// Hashes only CodEmpresa so that it agrees with Equals. Changing CodEmpresa while the
        /// object is in a HashSet or used as a Dictionary key leaves it stored under the old hash,
        /// and lookups will then miss it.
        /// </summary>
        public override int GetHashCode()
        {
            return CodEmpresa.GetHashCode();
        }

        #endregion metodos
    }
}

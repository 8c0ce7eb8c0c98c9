/*
 * Sends a correction letter event for an invoice to the state tax web services in three SOAP calls
 * made in order: service status, invoice protocol query, then event reception. Each call goes
 * through Enviar with the client certificate from ObterCertificado. LerRetorno stores the status
 * code and reason of every reply, so after a false result CodigoStatus and Motivo show which step
 * refused. The status reply fixes the clock offset used for the event timestamp. On success the
 * signed event, request and reply are written to the company folders, saved by the repository and
 * attached to the note. EnviarCartaCorrecao sets the fields the helpers read, so it must run
 * before them.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using PelroRix.Modelo;
using PelroRix.Repositorio;

namespace PelroRix.Servico
{
    /// <summary>
    /// Emissão da Carta de Correção Eletrônica (evento 110110) nos web services da SEFAZ da UF da
    /// empresa atual: status do serviço, protocolo da nota e recepção do evento.
    /// </summary>
    public class ServicoCartaCorrecao
    {
        /// <summary>
        /// Every element is built and read in this namespace. A reply in another namespace makes
        /// the Element lookups return null, and reading .Value then throws.
        /// </summary>
        private static readonly XNamespace nfe = "http://www.portalfiscal.inf.br/nfe";
        /// <summary>
        /// Each call appends its service name to form the body's namespace, e.g. NamespaceWsdl +
        /// "NFeStatusServico4".
        /// </summary>
        private const string NamespaceWsdl = "http://www.portalfiscal.inf.br/nfe/wsdl/";
        /// <summary>
        /// Fixed text sent in xCondUso of every event.
        /// </summary>
        private const string CondicaoUso = "A Carta de Correcao e disciplinada pelo paragrafo 1o-A do art. 7o do Convenio S/N, " +
            "de 15 de dezembro de 1970 e pode ser utilizada para regularizacao de erro ocorrido na emissao de documento fiscal, " +
            "desde que o erro nao esteja relacionado com: I - as variaveis que determinam o valor do imposto tais como: base de " +
            "calculo, aliquota, diferenca de preco, quantidade, valor da operacao ou da prestacao; II - a correcao de dados " +
            "cadastrais que implique mudanca do remetente ou do destinatario; III - a data de emissao ou de saida.";

        #region Variáveis
        private Empresas empresa;
        /// <summary>
        /// Numeric state code, used as cUF and cOrgao and as the key into the web service URL
        /// tables.
        /// </summary>
        private int codUF;
        /// <summary>
        /// The Ambiente enum cast to int, so the enum's numeric values are what is sent as tpAmb.
        /// </summary>
        private int tpAmb;
        private X509Certificate2 certificado;
        /// <summary>
        /// Raw text of the latest reply. It is written as the -ret-cce.xml file after the reception
        /// call, so that file holds the reception reply.
        /// </summary>
        private string retornoSefaz;
        private string codigoStatus;
        private string motivo;
        private string protocolo;
        #endregion

        #region Propriedades
        //Código e motivo da última resposta da SEFAZ
        public string CodigoStatus
        {
            get { return codigoStatus; }
        }

        public string Motivo
        {
            get { return motivo; }
        }

        /// <summary>
        /// Set only when the event is accepted (135 or 136) and never cleared, so after a failure
        /// it keeps an earlier value or null.
        /// </summary>
        public string Protocolo
        {
            get { return protocolo; }
        }
        #endregion

        /// <summary>
        /// Envia a correção da nota; true quando a SEFAZ registra o evento (135 ou 136), que então é
        /// gravado, salvo nas pastas da empresa e anexado à nota.
        /// </summary>
        public bool EnviarCartaCorrecao(NotasFiscais nota, string correcao)
        {
            // The helper methods read this field, so it must be set before ObterCertificado and
            // Enviar run.
            empresa = Configuracoes.configEmpresa;
            RepositorioEmpresa repoEmpresa = new RepositorioEmpresa();
            RepositorioCartaCorrecaoEletronica repoCarta = new RepositorioCartaCorrecaoEletronica();
            codUF = WebService.GetCodIBGE_UF(repoEmpresa.ObterEstadoEmpresa(empresa.CodEmpresa));
            tpAmb = (int)empresa.Ambiente;
            // Loaded before any call, so a missing certificate throws before anything is sent.
            certificado = ObterCertificado();
            // ServicePointManager is process-wide, so this protocol choice applies to every later
            // request in the process.
            ServicePointManager.SecurityProtocol = Geral.DefinirProtocoloSeguranca();

            //Status do serviço: o relógio da SEFAZ acerta a data e hora do evento
            XElement ret = Enviar(Configuracoes.ObterConfigWebServiceStatus(), "NFeStatusServico4",
                new XElement(nfe + "consStatServ", new XAttribute("versao", "4.00"), new XElement(nfe + "tpAmb", tpAmb),
                    new XElement(nfe + "cUF", codUF), new XElement(nfe + "xServ", "STATUS")));
            // Only cStat 107 continues. Any other code returns false, leaving this reply's code
            // and reason in the properties.
            if (!LerRetorno(ret, "107")) return false;
            // Parse converts the timestamp and its offset to local time. Example: dhRecbto at
            // 10:00:30 local with the PC at 10:00:00 gives a TempoAjusteSefaz of +30 s, which is
            // added to dhEvento below.
            empresa.DataHoraSefaz = DateTime.Parse(ret.Element(nfe + "dhRecbto").Value);
            empresa.TempoAjusteSefaz = empresa.DataHoraSefaz - DateTime.Now;

            //Protocolo da nota: só a NF-e autorizada recebe carta de correção
            ret = Enviar(Configuracoes.ObterConfigWebServiceConsulta(), "NFeConsultaProtocolo4",
                new XElement(nfe + "consSitNFe", new XAttribute("versao", "4.00"), new XElement(nfe + "tpAmb", tpAmb),
                    new XElement(nfe + "xServ", "CONSULTAR"), new XElement(nfe + "chNFe", nota.ChaveAcesso)));
            // Only cStat 100 lets the event be sent.
            if (!LerRetorno(ret, "100")) return false;

            //Evento, com a próxima sequência da nota
            int sequencia = repoCarta.ObterUltimoEvento(empresa.CodEmpresa, nota.TipoControle, nota.CodControle) + 1;
            // Takes the text after the last space, e.g. "CCe 1.00" gives "1.00". With no space,
            // LastIndexOf returns -1 and the whole string is used.
            string versao = empresa.VersaoCCe.Substring(empresa.VersaoCCe.LastIndexOf(' ') + 1);
            // The sequence is padded to two digits, e.g. 3 gives "03". From 100 up it takes three
            // digits.
            string id = string.Format("ID110110{0}{1:00}", nota.ChaveAcesso, sequencia);
            // Assinar returns a reparsed copy carrying the Signature, so evento and everything
            // built from it below hold the signed event.
            XElement evento = Assinar(new XElement(nfe + "evento", new XAttribute("versao", versao),
                new XElement(nfe + "infEvento", new XAttribute("Id", id),
                    new XElement(nfe + "cOrgao", codUF),
                    new XElement(nfe + "tpAmb", tpAmb),
                    new XElement(nfe + "CNPJ", repoEmpresa.ObterCnpjEmpresa(empresa.CodEmpresa)),
                    new XElement(nfe + "chNFe", nota.ChaveAcesso),
                    new XElement(nfe + "dhEvento", (DateTime.Now + empresa.TempoAjusteSefaz).ToString("yyyy-MM-ddTHH:mm:sszzz")),
                    new XElement(nfe + "tpEvento", "110110"),
                    new XElement(nfe + "nSeqEvento", sequencia),
                    new XElement(nfe + "verEvento", versao),
                    new XElement(nfe + "detEvento", new XAttribute("versao", versao),
                        new XElement(nfe + "descEvento", "Carta de Correcao"),
                        new XElement(nfe + "xCorrecao", correcao),
                        new XElement(nfe + "xCondUso", CondicaoUso)))), id);
            // idLote comes from local time to the second, so two sends in the same second share
            // it.
            XElement envEvento = new XElement(nfe + "envEvento", new XAttribute("versao", versao),
                new XElement(nfe + "idLote", DateTime.Now.ToString("yyMMddHHmmss")), evento);
            ret = Enviar(Configuracoes.ObterConfigWebService(), "NFeRecepcaoEvento4", envEvento);
            // 128 only says the batch was processed; the event's own result is checked next.
            if (!LerRetorno(ret, "128")) return false;
            XElement retEvento = ret.Element(nfe + "retEvento");
            XElement infRetorno = retEvento.Element(nfe + "infEvento");
            // 135 and 136 both count as registered; any other code on the event returns false.
            if (!LerRetorno(infRetorno, "135", "136")) return false;
            protocolo = infRetorno.Element(nfe + "nProt").Value;

            //Evento registrado: arquivos de envio, retorno e backup, gravação e anexo na nota
            string nome = id.Substring(2);
            // nome drops the leading "ID", so file names start with 110110 followed by the key and
            // sequence. procEventoNFe pairs the signed event with its reply.
            XDocument procEvento = new XDocument(new XElement(nfe + "procEventoNFe", new XAttribute("versao", versao), evento, retEvento));
            // Only the processed event goes to the backup folder. Its file name is saved in the
            // database, and its full path goes to the attachment.
            string arquivoProc = Path.Combine(empresa.PastaBackup, nome + "-procEventoNFe.xml");
            string textoProc = procEvento.ToString(SaveOptions.DisableFormatting);
            // CreateDirectory does nothing for an existing folder, so the writes below do not fail
            // on first use.
            Directory.CreateDirectory(empresa.PastaEnvio);
            Directory.CreateDirectory(empresa.PastaRetorno);
            Directory.CreateDirectory(empresa.PastaBackup);
            File.WriteAllText(Path.Combine(empresa.PastaEnvio, nome + "-ped-cce.xml"), envEvento.ToString(SaveOptions.DisableFormatting));
            File.WriteAllText(Path.Combine(empresa.PastaRetorno, nome + "-ret-cce.xml"), retornoSefaz);
            File.WriteAllText(arquivoProc, textoProc);

            // Saved after the files are written. dhRegEvento is the registration time taken from
            // the reply.
            repoCarta.SalvarCartaCorrecao(nota, Path.GetFileName(arquivoProc), correcao, procEvento, sequencia,
                DateTime.Parse(infRetorno.Element(nfe + "dhRegEvento").Value), empresa.CodEmpresa);
            // The attachment bytes are the same UTF-8 text written to the backup file.
            Anexar(nota, arquivoProc, Encoding.UTF8.GetBytes(textoProc));
            return true;
        }

        /// <summary>
        /// Code and reason are stored before the check, so refused steps expose them too. Success
        /// means any listed code.
        /// </summary>
        private bool LerRetorno(XElement ret, params string[] aceitos)
        {
            codigoStatus = ret.Element(nfe + "cStat").Value;
            motivo = ret.Element(nfe + "xMotivo").Value;
            return aceitos.Contains(codigoStatus);
        }

        //Certificado da empresa no repositório "My" do local configurado
        private X509Certificate2 ObterCertificado()
        {
            // Any TipoLocal other than CurrentUser reads the LocalMachine store.
            X509Store store = new X509Store(StoreName.My, empresa.TipoLocal == Empresas.Local.CurrentUser
                ? StoreLocation.CurrentUser : StoreLocation.LocalMachine);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                // Subject must match the configured string exactly, and a private key is required.
                // The first match wins, and the finally closes the store even on return.
                foreach (X509Certificate2 cert in store.Certificates)
                    if (cert.Subject == empresa.CertificadoDigital && cert.HasPrivateKey) return cert;
            }
            finally
            {
                store.Close();
            }
            // Reached only when no certificate in the store matched.
            throw new ApplicationException(string.Format("Certificado digital não encontrado: {0}", empresa.CertificadoDigital));
        }

        //Assinatura XML-DSig envelopada do infEvento (RSA-SHA1, C14N)
        private XElement Assinar(XElement evento, string id)
        {
            XmlDocument doc = new XmlDocument();
            // Keeps the text exactly as serialized, since any whitespace change would alter the
            // digest.
            doc.PreserveWhitespace = true;
            doc.LoadXml(evento.ToString(SaveOptions.DisableFormatting));

            SignedXml assinatura = new SignedXml(doc);
            assinatura.SigningKey = certificado.PrivateKey;
            assinatura.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA1Url;
            // "#" + id resolves to the infEvento element whose Id attribute equals id, so only
            // that element is signed.
            Reference referencia = new Reference("#" + id);
            referencia.DigestMethod = SignedXml.XmlDsigSHA1Url;
            // The enveloped transform leaves the Signature out of the digest, since the Signature
            // is added inside the signed document. C14N then canonicalizes the XML.
            referencia.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            referencia.AddTransform(new XmlDsigC14NTransform());
            assinatura.AddReference(referencia);
            KeyInfo keyInfo = new KeyInfo();
            keyInfo.AddClause(new KeyInfoX509Data(certificado));
            assinatura.KeyInfo = keyInfo;
            assinatura.ComputeSignature();

            // The Signature becomes the last child of the evento root, after infEvento.
            doc.DocumentElement.AppendChild(doc.ImportNode(assinatura.GetXml(), true));
            // Reparsed with whitespace preserved so the signed text is not reformatted before
            // being sent and saved.
            return XElement.Parse(doc.OuterXml, LoadOptions.PreserveWhitespace);
        }

        //Envia a mensagem em SOAP 1.2 ao web service da UF e do ambiente da empresa
        private XElement Enviar(WebService ws, string servico, XElement dados)
        {
            string url;
            // Production reads UrlProducao and any other environment UrlHomologacao, both keyed by
            // codUF. A missing UF throws before any request.
            if (!(empresa.Ambiente == Empresas.TipoAmbiente.Produção ? ws.UrlProducao : ws.UrlHomologacao).TryGetValue(codUF, out url))
                throw new ApplicationException(string.Format("Web service {0} não configurado para a UF {1}", servico, codUF));

            XNamespace soap = "http://www.w3.org/2003/05/soap-envelope";
            // SOAP 1.2 envelope whose body wraps the message in nfeDadosMsg under the service's
            // namespace.
            XElement envelope = new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap12", soap),
                new XElement(soap + "Body", new XElement(XNamespace.Get(NamespaceWsdl + servico) + "nfeDadosMsg", dados)));
            byte[] corpo = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));

            HttpWebRequest requisicao = (HttpWebRequest)WebRequest.Create(url);
            requisicao.Method = "POST";
            requisicao.ContentType = "application/soap+xml; charset=utf-8";
            // Seconds to milliseconds, e.g. 30 gives 30000.
            requisicao.Timeout = empresa.TimeOutWebService * 1000;
            // The certificate is offered for TLS client authentication.
            requisicao.ClientCertificates.Add(certificado);
            if (empresa.UtilizarProxy)
            {
                WebProxy proxy = new WebProxy(empresa.EnderecoCompletoProxy);
                // Credentials are set only when a proxy user is configured.
                if (!string.IsNullOrEmpty(empresa.UsuarioProxy))
                    proxy.Credentials = new NetworkCredential(empresa.UsuarioProxy, empresa.SenhaProxy);
                requisicao.Proxy = proxy;
            }
            using (Stream stream = requisicao.GetRequestStream())
                stream.Write(corpo, 0, corpo.Length);
            // GetResponse throws WebException on an HTTP error status, so such failures reach the
            // caller as exceptions, not false.
            using (WebResponse resposta = requisicao.GetResponse())
            using (StreamReader leitor = new StreamReader(resposta.GetResponseStream(), Encoding.UTF8))
                retornoSefaz = leitor.ReadToEnd();

            // Returns the first element whose parent is nfeResultMsg, whatever its name. First
            // throws if no such element exists.
            return XDocument.Parse(retornoSefaz, LoadOptions.PreserveWhitespace).Descendants()
                .First(x => x.Parent != null && x.Parent.Name.LocalName == "nfeResultMsg");
        }

        //Anexa o evento à nota: usa o CodAnexo da nota ou cria um novo pela tabela de sequências
        private void Anexar(NotasFiscais nota, string caminho, byte[] arquivo)
        {
            // Zero means the note has no attachment code yet.
            if (nota.CodAnexo == 0)
            {
                RepositorioSequencias repoSeq = new RepositorioSequencias();
                Sequencias seq = repoSeq.ObterSequencia("ANEXOS", empresa.CodEmpresa);
                // A new counter starts at 0, so the first attachment code for a company is 1.
                if (seq == null)
                {
                    seq = new Sequencias();
                    seq.Tabela = "ANEXOS";
                    seq.Empresa = (short)empresa.CodEmpresa;
                }
                seq.Sequencia++;
                seq.StatusTransacao = 1;
                repoSeq.GravarSequencia(seq);
                // Stored on the note in memory and in the database, so later attachments of this
                // note reuse the code.
                nota.CodAnexo = seq.Sequencia;
                new RepositorioNotas().AtualizaCodAnexoNota(empresa.CodEmpresa, nota.TipoControle, nota.CodControle, nota.CodAnexo);
            }

            RepositorioAnexos repoAnexo = new RepositorioAnexos();
            Anexos anexo = new Anexos();
            anexo.Empresa = empresa.CodEmpresa;
            anexo.Codigo = nota.CodAnexo;
            // Next sequence within this attachment code, so files under one code do not collide.
            anexo.Sequencia = repoAnexo.PegaProximoAnexo(empresa.CodEmpresa, nota.CodAnexo);
            anexo.CodTipoAnexo = empresa.CodTipoAnexo;
            anexo.CaminhoArquivo = caminho;
            anexo.Arquivo = arquivo;
            anexo.StatusTransacao = 1;
            // Same transaction status as the sequence row, with an empty company list.
            anexo.TransacaoEmpresas = string.Empty;
            repoAnexo.GravarAnexo(anexo);
        }
    }
}

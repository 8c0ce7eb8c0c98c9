// Stand-in dos três web services da SEFAZ que o PelroRix chama (NFeStatusServico4,
// NFeConsultaProtocolo4 e NFeRecepcaoEvento4): um servidor HTTP em 127.0.0.1 que recebe o SOAP 1.2
// e faz as verificações de verdade (assinatura, chave de acesso e dígito, órgão e CNPJ da chave,
// sequência, tamanho da correção, evento repetido), respondendo com os códigos da SEFAZ, um número
// de protocolo próprio e o relógio deste servidor.  Uso: mono Sefaz.exe <porta>
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using System.Xml.Linq;

class Sefaz
{
    static readonly XNamespace nfe = "http://www.portalfiscal.inf.br/nfe";
    /// <summary>
    /// Registered events live only in memory, so after a restart a repeated event is accepted
    /// again, while the real SEFAZ keeps them.
    /// </summary>
    static readonly HashSet<string> registrados = new HashSet<string>();
    static long protocolo = 0;

    static void Main(string[] args)
    {
        HttpListener servidor = new HttpListener();
        servidor.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", args[0]));
        servidor.Start();
        while (true)
        {
            HttpListenerContext ctx = servidor.GetContext();
            string resposta;
            try
            {
                string corpo = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                resposta = Atender(corpo);
            }
            catch (Exception ex)
            {
                ctx.Response.StatusCode = 500;
                resposta = ex.Message;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(resposta);
            ctx.Response.ContentType = "application/soap+xml; charset=utf-8";
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }
    }

    static string Atender(string corpo)
    {
        XElement msg = XDocument.Parse(corpo, LoadOptions.PreserveWhitespace).Descendants()
            .First(x => x.Parent != null && x.Parent.Name.LocalName == "nfeDadosMsg");
        XNamespace wsdl = msg.Parent.Name.Namespace;
        XElement ret;
        switch (msg.Name.LocalName)
        {
            case "consStatServ":
                // The status service answers 107 with this fixed text on every call, whereas the
                // real SEFAZ can also report the service as stopped.
                ret = Elemento("retConsStatServ", "4.00", msg.Element(nfe + "tpAmb").Value, "107", "Servico em Operacao",
                    new XElement(nfe + "cUF", msg.Element(nfe + "cUF").Value), new XElement(nfe + "dhRecbto", Agora()));
                break;
            case "consSitNFe":
                ret = Consulta(msg);
                break;
            case "envEvento":
                ret = Evento(msg);
                break;
            default:
                throw new ApplicationException("Mensagem desconhecida: " + msg.Name.LocalName);
        }
        XNamespace soap = "http://www.w3.org/2003/05/soap-envelope";
        return new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap12", soap),
            new XElement(soap + "Body", new XElement(wsdl + "nfeResultMsg", ret))).ToString(SaveOptions.DisableFormatting);
    }

    static string Agora()
    {
        return DateTime.Now.ToString("yyyy-MM-ddTHH:mm:sszzz");
    }

    static XElement Elemento(string nome, string versao, string tpAmb, string cStat, string xMotivo, params object[] resto)
    {
        // verAplic is a fixed text here, while the real service reports its own application
        // version.
        return new XElement(nfe + nome, new XAttribute("versao", versao), new XElement(nfe + "tpAmb", tpAmb),
            new XElement(nfe + "verAplic", "SEFAZ-STAND-IN"), new XElement(nfe + "cStat", cStat),
            new XElement(nfe + "xMotivo", xMotivo), resto);
    }

    // Código de rejeição da chave de acesso, ou null quando ela está certa
    static string[] ErroChave(string chave)
    {
        if (chave.Length != 44 || !chave.All(char.IsDigit))
            return new[] { "215", "Rejeicao: Falha no schema XML - chave de acesso" };
        int soma = 0, peso = 2;
        for (int i = 42; i >= 0; i--)
        {
            soma += (chave[i] - '0') * peso;
            peso = peso == 9 ? 2 : peso + 1;
        }
        int dv = soma % 11 < 2 ? 0 : 11 - soma % 11;
        return dv == chave[43] - '0' ? null : new[] { "236", "Rejeicao: Chave de Acesso com digito verificador invalido" };
    }

    static string NovoProtocolo(string chave)
    {
        return string.Format("{0}1{1:yy}{2:0000000000}", chave.Substring(0, 2), DateTime.Now, ++protocolo);
    }

    static XElement Consulta(XElement msg)
    {
        string tpAmb = msg.Element(nfe + "tpAmb").Value, chave = msg.Element(nfe + "chNFe").Value;
        string[] erro = ErroChave(chave);
        if (erro != null) return Elemento("retConsSitNFe", "4.00", tpAmb, erro[0], erro[1], new XElement(nfe + "chNFe", chave));
        // Any key that passes ErroChave is reported as authorized with a fresh protocol, while the
        // real service answers only for NF-e it holds and rejects unknown ones.
        return Elemento("retConsSitNFe", "4.00", tpAmb, "100", "Autorizado o uso da NF-e", new XElement(nfe + "cUF", chave.Substring(0, 2)),
            new XElement(nfe + "chNFe", chave),
            new XElement(nfe + "protNFe", new XAttribute("versao", "4.00"),
                new XElement(nfe + "infProt", new XElement(nfe + "tpAmb", tpAmb), new XElement(nfe + "chNFe", chave),
                    new XElement(nfe + "nProt", NovoProtocolo(chave)), new XElement(nfe + "cStat", "100"))));
    }

    static XElement Evento(XElement msg)
    {
        XElement inf = msg.Element(nfe + "evento").Element(nfe + "infEvento");
        string tpAmb = inf.Element(nfe + "tpAmb").Value, chave = inf.Element(nfe + "chNFe").Value;
        string cOrgao = inf.Element(nfe + "cOrgao").Value;
        int seq = int.Parse(inf.Element(nfe + "nSeqEvento").Value);
        string correcao = inf.Element(nfe + "detEvento").Element(nfe + "xCorrecao").Value;

        string[] erro = ErroChave(chave);
        if (!AssinaturaConfere(msg.ToString(SaveOptions.DisableFormatting))) erro = new[] { "297", "Rejeicao: Assinatura difere do calculado" };
        else if (erro != null) { }
        else if (cOrgao != chave.Substring(0, 2)) erro = new[] { "226", "Rejeicao: Codigo da UF diverge da UF autorizadora" };
        else if (inf.Element(nfe + "CNPJ").Value != chave.Substring(6, 14)) erro = new[] { "574", "Rejeicao: O autor do evento diverge do emissor da NF-e" };
        else if (seq < 1 || seq > 20) erro = new[] { "215", "Rejeicao: Falha no schema XML - nSeqEvento" };
        else if (correcao.Length < 15 || correcao.Length > 1000) erro = new[] { "215", "Rejeicao: Falha no schema XML - xCorrecao" };
        else if (!registrados.Add(chave + seq)) erro = new[] { "573", "Rejeicao: Duplicidade de Evento" };

        XElement retEvento = new XElement(nfe + "retEvento", new XAttribute("versao", "1.00"),
            Elemento("infEvento", "1.00", tpAmb, erro == null ? "135" : erro[0], erro == null ? "Evento registrado e vinculado a NF-e" : erro[1],
                new XElement(nfe + "cOrgao", cOrgao), new XElement(nfe + "chNFe", chave), new XElement(nfe + "tpEvento", "110110"),
                new XElement(nfe + "xEvento", "Carta de Correcao"), new XElement(nfe + "nSeqEvento", seq),
                new XElement(nfe + "dhRegEvento", Agora()), erro == null ? new XElement(nfe + "nProt", NovoProtocolo(chave)) : null));
        retEvento.Element(nfe + "infEvento").Attribute("versao").Remove();
        return Elemento("retEnvEvento", "1.00", tpAmb, "128", "Lote de Evento Processado",
            new XElement(nfe + "idLote", msg.Element(nfe + "idLote").Value), new XElement(nfe + "cOrgao", cOrgao), retEvento);
    }

    // A assinatura do evento confere com o certificado que vem nela (verificada no envEvento, fora do SOAP)
    static bool AssinaturaConfere(string corpo)
    {
        XmlDocument doc = new XmlDocument();
        doc.PreserveWhitespace = true;
        doc.LoadXml(corpo);
        XmlNodeList assinaturas = doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
        if (assinaturas.Count != 1) return false;
        SignedXml assinatura = new SignedXml(doc);
        assinatura.LoadXml((XmlElement)assinaturas[0]);
        string uri = assinatura.SignedInfo.References.Cast<Reference>().First().Uri;
        XmlElement inf = (XmlElement)doc.GetElementsByTagName("infEvento", nfe.NamespaceName)[0];
        return uri == "#" + inf.GetAttribute("Id") && assinatura.CheckSignature();
    }
}

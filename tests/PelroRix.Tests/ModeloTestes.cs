/*
 * Unit tests for the model layer and the TDES cipher that call Configuracoes' static methods
 * directly and check round trips of encryption, of the company list through XML and of the updater
 * parameter element. Configuracoes keeps static state (Mensagens, UsuarioLogado, configEmpresa)
 * that these tests both set and read, so they rely on the assembly-wide serial execution and put
 * UsuarioLogado back to null afterward. The last test also changes the process's current directory
 * and writes a real file under the temporary folder.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml.Linq;
using PelroRix.Modelo;
using Utils.Criptografia;
using Xunit;

namespace PelroRix.Tests
{
    public class ModeloTestes
    {
        [Fact]
        public void TDES_volta_o_texto_e_recusa_outra_chave()
        {
            string cifrado = TDES.Encrypt("segredo ção", "uma chave de teste com 24 bytes");
            Assert.NotEqual("segredo ção", cifrado);
            Assert.Equal("segredo ção", TDES.Decrypt(cifrado, "uma chave de teste com 24 bytes"));
            // Assert.Throws matches the exact type, so a wrong key must raise ApplicationException
            // itself, not a subclass or another exception.
            Assert.Throws<ApplicationException>(() => TDES.Decrypt(cifrado, "outra chave de teste com 24 bytes"));
            //Senha de até 8 bytes também cifra; as maiores dão a mesma cifra de antes
            Assert.Equal("abc", TDES.Decrypt(TDES.Encrypt("abc", "curta"), "curta"));
            // Unlike the round trips above, this checks against a stored ciphertext, so any change
            // to how the key or the output is encoded fails here.
            Assert.Equal("segredo ção", TDES.Decrypt("YuA3YcR1zeU4kU26IbyMKA==", "chave com 12"));
        }

        [Fact]
        public void ValidaDadosEmpresa_pede_email_e_pdf_so_quando_usados_e_preenche_os_padroes()
        {
            Empresas emp = new Empresas();
            emp.CodEmpresa = 1;
            emp.CertificadoDigital = "CN=X";
            emp.PastaEnvio = emp.PastaRetorno = emp.PastaBackup = "/tmp";
            emp.PastaPDF = "/tmp/pdf";
            Configuracoes.ValidaDadosEmpresa(emp);
            Assert.Empty(Configuracoes.Mensagens);
            Assert.Equal(60, emp.TimeOutWebService);
            Assert.Equal(5, emp.TempoResposta);
            Assert.Equal("Versão 1.00", emp.VersaoCCe);
            // With SalvarPDF off, a filled PastaPDF is cleared instead of checked, and this first
            // call adds no message although all email settings are blank.
            Assert.Equal(string.Empty, emp.PastaPDF);

            emp.EnviarEmail = true;
            emp.UsaAutenticacao = true;
            emp.SalvarPDF = true;
            Configuracoes.ValidaDadosEmpresa(emp);
            // Turning on EnviarEmail, UsaAutenticacao and SalvarPDF adds one message each for
            // email, SMTP server, user and PDF folder; Mensagens is compared as a whole sequence,
            // so count and order matter.
            Assert.Equal(new[] { "Informe o endereço de Email padrão", "Informe o servidor SMTP para envio",
                "Informe o usuário para autenticação", "Informe o caminho da Pasta do PDF." }, Configuracoes.Mensagens);
        }

        [Fact]
        public void SetarEmpresa_usa_a_empresa_do_usuario_salvo_o_suporte()
        {
            ListaEmpresas lista = new ListaEmpresas();
            foreach (int cod in new[] { 1, 2 })
            {
                Empresas emp = new Empresas();
                emp.CodEmpresa = cod;
                emp.Ambiente = Empresas.TipoAmbiente.Homologação;
                emp.Usuario = "u" + cod;
                emp.Senha = "s";
                emp.Criptografar();
                lista.RolEmpresas.Add(emp);
            }
            // The list goes through DevolveXml and ObterEmpresas first, so SetarEmpresa sees the
            // companies as they come back from XML after Criptografar.
            lista = Configuracoes.ObterEmpresas(Configuracoes.DevolveXml(lista));
            lista.EmpresaAtual = 1;

            Configuracoes.UsuarioLogado = new Usuarios();
            Configuracoes.UsuarioLogado.IdUsuario = 999;
            Configuracoes.UsuarioLogado.Empresa = 2;
            // Trace: user 999 with Empresa 2 still gets EmpresaAtual 1; user 5 gets company 2; an
            // Empresa of 3, absent from the list, makes SetarEmpresa return false.
            Assert.True(Configuracoes.SetarEmpresa(lista, true));
            Assert.Equal(1, Configuracoes.configEmpresa.CodEmpresa);
            Assert.Equal("u1", Configuracoes.configEmpresa.Usuario);

            Configuracoes.UsuarioLogado.IdUsuario = 5;
            Assert.True(Configuracoes.SetarEmpresa(lista, true));
            Assert.Equal(2, Configuracoes.configEmpresa.CodEmpresa);

            Configuracoes.UsuarioLogado.Empresa = 3;
            Assert.False(Configuracoes.SetarEmpresa(lista, true));
            // UsuarioLogado is static, so it is reset here so that later tests do not see this
            // user; a failed assertion above skips this line.
            Configuracoes.UsuarioLogado = null;
        }

        [Fact]
        public void Conexoes_com_o_mesmo_nome_se_acham_num_HashSet()
        {
            Conexoes a = new Conexoes();
            a.NomeConexao = "PelroRix Local";
            Conexoes b = new Conexoes();
            b.NomeConexao = "PelroRix Local";
            // Contains can only succeed if Conexoes overrides Equals and GetHashCode to compare by
            // value, since a and b are distinct objects sharing just NomeConexao.
            Assert.True(new HashSet<Conexoes> { a }.Contains(b));
        }

        [Fact]
        public void ParametrosXml_gera_o_elemento_entre_aspas_e_o_salva_sem_elas()
        {
            ParametrosXml parametros = new ParametrosXml();
            parametros.Aplicacao = "PelroRix";
            parametros.Versao = "1.0.0";
            parametros.Download = @"C:\Users\D'Ávila & Cia\Temp\";
            string xml = parametros.GerarXml();
            // Parsing after trimming the outer quotes shows that the apostrophe and ampersand in
            // Download are escaped inside the single-quoted attribute.
            Assert.Equal(parametros.Download, XElement.Parse(xml.Trim('"')).Attribute("Download").Value);
            // Attributes come out in a fixed order with single quotes, and the unset Instalacao
            // and VersaoBase appear empty rather than being left out.
            Assert.StartsWith("\"<ParametrosXml Aplicacao='PelroRix' Instalacao='' Versao='1.0.0'", xml);
            Assert.EndsWith(" Update='False' VersaoBase='' />\"", xml);

            //Com MONO_IOMAP o arquivo de C:\Temp vai para a pasta "C:/Temp" da pasta atual, que o Mono não cria
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.CreateDirectory("C:/Temp");
            parametros.SalvarXml();
            // The saved file must equal the element text exactly, with no XML declaration or
            // trailing line added.
            Assert.Equal(xml.Trim('"'), File.ReadAllText(@"C:\Temp\ParametrosPelroRix.XML"));
        }
    }
}

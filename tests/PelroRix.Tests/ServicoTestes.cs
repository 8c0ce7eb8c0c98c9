/*
 * End-to-end tests of ServicoCartaCorrecao: sending a correction letter, the status code it
 * reports, the XML files written to the send, return and backup folders, and what is saved in the
 * database. The constructor replaces the global company configuration with a homologation setup
 * whose folders sit under a temporary path unique to the instance. Because xUnit creates one
 * instance per test, each test gets fresh folders. The accepted case checks the stored event and
 * the attachment created or reused for the note. The rejected cases check that nothing is
 * recorded.
 */
using System;
using System.Data;
using System.IO;
using System.Net;
using PelroRix.Modelo;
using PelroRix.Repositorio;
using PelroRix.Servico;
using Xunit;

namespace PelroRix.Tests
{
    public class ServicoTestes
    {
        /// <summary>
        /// Each instance gets its own GUID-named root, which the rejection test relies on when it
        /// checks that no Backup folder exists.
        /// </summary>
        private readonly string pastas = Path.Combine(Path.GetTempPath(), "pelrorix-cce-" + Guid.NewGuid().ToString("N"));

        public ServicoTestes()
        {
            Ambiente.Conectar();
            Empresas emp = new Empresas();
            emp.CodEmpresa = 1;
            emp.Ambiente = Empresas.TipoAmbiente.Homologação;
            emp.TipoLocal = Empresas.Local.CurrentUser;
            emp.CertificadoDigital = "CN=PELRORIX DEMONSTRACAO LTDA:11222333000181";
            emp.PastaEnvio = Path.Combine(pastas, "Envio");
            emp.PastaRetorno = Path.Combine(pastas, "Retorno");
            emp.PastaBackup = Path.Combine(pastas, "Backup");
            emp.TimeOutWebService = 30;
            emp.VersaoCCe = "Versão 1.00";
            emp.CodTipoAnexo = 2;
            Configuracoes.configEmpresa = emp;
        }

        private static NotasFiscais Nota(int codControle, string chave)
        {
            NotasFiscais nota = new NotasFiscais();
            nota.TipoControle = 1;
            nota.CodControle = codControle;
            nota.ChaveAcesso = chave;
            return nota;
        }

        private static DataTable Anexos(int codigo)
        {
            return new ExecutorSql().ExecutaComando("Select Sequencia, CodTipoAnexo from Anexos where Empresa = 1 and Codigo = " + codigo + " order by Sequencia");
        }

        [Fact]
        public void CCe_registrada_e_gravada_salva_nas_pastas_e_anexada_a_nota()
        {
            NotasFiscais nota = Nota(1001, "35261211222333000181550010000001011100001011");
            ServicoCartaCorrecao servico = new ServicoCartaCorrecao();
            // Motivo is passed as the assertion message so a failure shows the service's reason;
            // status 135 is the accepted outcome.
            Assert.True(servico.EnviarCartaCorrecao(nota, "Endereco de entrega: Rua B, 200"), servico.Motivo);
            Assert.Equal("135", servico.CodigoStatus);
            Assert.NotEmpty(servico.Protocolo);
            // A successful send leaves the process-wide ServicePointManager set to TLS 1.0, 1.1
            // and 1.2 combined.
            Assert.Equal(SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12, ServicePointManager.SecurityProtocol);

            RepositorioCartaCorrecaoEletronica repoCarta = new RepositorioCartaCorrecaoEletronica();
            Assert.Equal(1, repoCarta.ObterUltimoEvento(1, 1, 1001));
            Assert.Contains("procEventoNFe", repoCarta.ObterCartaCorrecao(1, 1, 1001, 1).ArquivoXmlCCe);
            // File names are the event code 110110, the access key and the two-digit sequence,
            // followed by a suffix per stage.
            string nome = "110110" + nota.ChaveAcesso + "01";
            Assert.True(File.Exists(Path.Combine(pastas, "Envio", nome + "-ped-cce.xml")));
            Assert.True(File.Exists(Path.Combine(pastas, "Retorno", nome + "-ret-cce.xml")));
            Assert.True(File.Exists(Path.Combine(pastas, "Backup", nome + "-procEventoNFe.xml")));

            //Sem anexo: um código novo pela tabela de sequências, gravado na nota
            Assert.NotEqual(0, nota.CodAnexo);
            // The code is set on the note object and also saved in the note's row.
            Assert.Equal(nota.CodAnexo, Convert.ToInt32(new RepositorioNotas().ObterDadosNotaFiscal(1, 1, 1001).Rows[0]["CodAnexo"]));
            Assert.Equal(1, Anexos(nota.CodAnexo).Rows.Count);
            Assert.Equal(2, Convert.ToInt32(Anexos(nota.CodAnexo).Rows[0]["CodTipoAnexo"]));

            //Com anexo: a segunda carta é a sequência 2 e entra no mesmo anexo
            int codAnexo = nota.CodAnexo;
            // The same note object now carries CodAnexo, so the second send takes the path that
            // reuses the existing attachment.
            Assert.True(servico.EnviarCartaCorrecao(nota, "Endereco de entrega: Rua C, 300"), servico.Motivo);
            Assert.Equal(2, repoCarta.ObterUltimoEvento(1, 1, 1001));
            Assert.Equal(codAnexo, nota.CodAnexo);
            Assert.Equal(2, Anexos(codAnexo).Rows.Count);
            // The ANEXOS sequence equals the code in use, showing it was drawn from the sequence
            // table once and not advanced by the second letter.
            Assert.Equal(codAnexo, new RepositorioSequencias().ObterSequencia("ANEXOS", 1).Sequencia);
        }

        [Fact]
        public void CCe_rejeitada_mostra_o_codigo_e_nao_grava_nada()
        {
            ServicoCartaCorrecao servico = new ServicoCartaCorrecao();
            NotasFiscais nota = Nota(1002, "35261211222333000181550010000001021100001027");
            // A correction text this short is refused with status 215.
            Assert.False(servico.EnviarCartaCorrecao(nota, "Curta demais"));
            Assert.Equal("215", servico.CodigoStatus);

            //Dígito verificador errado: a consulta do protocolo já recusa
            Assert.False(servico.EnviarCartaCorrecao(Nota(1002, "35261211222333000181550010000001021100001020"), "Correcao com tamanho suficiente"));
            Assert.Equal("236", servico.CodigoStatus);

            // Neither refusal is recorded: the last event stays 0, the note gets no attachment
            // code and the Backup folder is never created.
            Assert.Equal(0, new RepositorioCartaCorrecaoEletronica().ObterUltimoEvento(1, 1, 1002));
            Assert.Equal(0, nota.CodAnexo);
            Assert.False(Directory.Exists(Path.Combine(pastas, "Backup")));
        }
    }
}

/*
 * Integration tests for the repository classes against a Firebird database seeded with fixture
 * rows: notes 1001 to 1006, company 1, its series, entities and users. Helpers turn result tables
 * into lists of CodControle values. Listar fixes every ListarNotas filter except the ones a test
 * varies. Tests that write data use keys derived from the clock or delete their rows afterwards.
 * ComoSysdba temporarily replaces the global connection in Configuracoes to run commands as the
 * database owner and then puts it back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml.Linq;
using PelroRix.Modelo;
using PelroRix.Repositorio;
using Xunit;

namespace PelroRix.Tests
{
    public class RepositorioTestes
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so the connection is opened before each
        /// one.
        /// </summary>
        public RepositorioTestes()
        {
            Ambiente.Conectar();
        }

        /// <summary>
        /// A null table becomes an empty list, so assertions about absent notes also hold when the
        /// repository returns null instead of an empty table.
        /// </summary>
        private static List<int> Controles(DataTable dt)
        {
            return dt == null ? new List<int>() : dt.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["CodControle"])).ToList();
        }

        /// <summary>
        /// Covers the last 30 days up to today; the literal bounds (0 to int.MaxValue, empty string
        /// to a run of Z) are fixed so that only flGeradas, the series and the note-number range
        /// narrow the result.
        /// </summary>
        private static List<int> Listar(int flGeradas, string serie, int notaInicial = 0, int notaFinal = int.MaxValue)
        {
            return Controles(new RepositorioNotas().ListarNotas(DateTime.Today.AddDays(-30), DateTime.Today, flGeradas,
                0, int.MaxValue, "", "ZZZZZZZZZZ", notaInicial, notaFinal, serie, 1));
        }

        /// <summary>
        /// Builds a note with only its control type and control code set.
        /// </summary>
        private static NotasFiscais Nota(int tipoControle, int codControle)
        {
            NotasFiscais nota = new NotasFiscais();
            nota.TipoControle = tipoControle;
            nota.CodControle = codControle;
            return nota;
        }

        [Fact]
        public void ListarNotas_traz_so_as_autorizadas_proprias_e_filtra_serie_e_numero()
        {
            // flGeradas 2 with "TODAS" lists every qualifying note in the window regardless of
            // correction letters.
            List<int> todas = Listar(2, "TODAS");
            Assert.Contains(1001, todas);
            Assert.Contains(1002, todas);
            Assert.Contains(1003, todas);
            Assert.DoesNotContain(1004, todas);   // cancelada
            Assert.DoesNotContain(1005, todas);   // sem chave
            Assert.DoesNotContain(1006, todas);   // entrada
            // Series "2" leaves only 1003, and the number range 102 to 102 picks out 1002 alone.
            Assert.Equal(new List<int> { 1003 }, Listar(2, "2"));
            Assert.Equal(new List<int> { 1002 }, Listar(2, "TODAS", 102, 102));
        }

        [Fact]
        public void ListarNotas_separa_geradas_e_nao_geradas()
        {
            // Saving a correction letter for 1003 is what moves it into the generated group:
            // flGeradas 1 lists notes with a letter, 0 those without.
            new RepositorioCartaCorrecaoEletronica().SalvarCartaCorrecao(Nota(2, 1003), "cce.xml", "Correção do endereço do destinatário",
                XDocument.Parse("<procEventoNFe/>"), 1, DateTime.Now, 1);

            Assert.Contains(1003, Listar(1, "TODAS"));
            Assert.DoesNotContain(1002, Listar(1, "TODAS"));
            Assert.Contains(1002, Listar(0, "TODAS"));
            Assert.DoesNotContain(1003, Listar(0, "TODAS"));
        }

        [Fact]
        public void ListarNotas_com_FlagEmissaoPropria_usa_a_coluna()
        {
            //A coluna é criada pelo dono do banco; a lista roda com o usuário do programa
            ComoSysdba("ALTER TABLE NotasFiscais ADD FlagEmissaoPropria SMALLINT DEFAULT 0 NOT NULL",
                       "UPDATE NotasFiscais SET FlagEmissaoPropria = 1 WHERE CodControle = 1006");
            // The finally block drops the column even when the assertion fails, so other tests see
            // the original schema.
            try
            {
                // Once the column exists, only 1006 is listed and 1001 to 1003 drop out, showing
                // the column replaces the default rule for own issuance.
                Assert.Equal(new List<int> { 1006 }, Listar(2, "TODAS"));
            }
            finally
            {
                ComoSysdba("ALTER TABLE NotasFiscais DROP FlagEmissaoPropria");
            }
        }

        /// <summary>
        /// Copies server and database from the program's connection but logs in as SYSDBA, taking
        /// the password as the text between the first pair of double quotes in the server's
        /// password file, and runs each command in order.
        /// </summary>
        private static void ComoSysdba(params string[] comandos)
        {
            Conexoes programa = Configuracoes.configSistema;
            Conexoes dono = new Conexoes();
            dono.tipoServidor = Conexoes.TipoServidor.FireBird;
            dono.ServerName = programa.ServerName;
            dono.DataBase = programa.DataBase;
            dono.UserName = "SYSDBA";
            dono.Password = System.IO.File.ReadAllText("/etc/firebird/3.0/SYSDBA.password").Split('"')[1];
            // Pools are cleared before and after the switch so no pooled connection from the other
            // login is reused.
            FirebirdSql.Data.FirebirdClient.FbConnection.ClearAllPools();
            Configuracoes.SetarConexao(dono);
            try
            {
                foreach (string comando in comandos) new ExecutorSql().GravarRegistro(comando);
            }
            finally
            {
                FirebirdSql.Data.FirebirdClient.FbConnection.ClearAllPools();
                // Restored in finally, so a failing command still leaves the program's own
                // connection in place.
                Configuracoes.SetarConexao(programa);
            }
        }

        [Fact]
        public void CartaCorrecao_grava_atualiza_e_le_de_volta()
        {
            RepositorioCartaCorrecaoEletronica repo = new RepositorioCartaCorrecaoEletronica();
            // Before any save the last event number is 0 and no letter exists.
            Assert.Equal(0, repo.ObterUltimoEvento(1, 1, 1005));
            Assert.Null(repo.ObterCartaCorrecao(1, 1, 1005, 1));

            repo.SalvarCartaCorrecao(Nota(1, 1005), "a.xml", "Primeira correção da nota", XDocument.Parse("<a/>"), 1, DateTime.Now, 1);
            repo.SalvarCartaCorrecao(Nota(1, 1005), "b.xml", "Segunda correção da nota", XDocument.Parse("<b/>"), 2, DateTime.Now, 1);
            // Saving sequence 2 again updates that event instead of adding one: the last event
            // stays 2, there are two rows, and sequence 2 holds the third call's values.
            repo.SalvarCartaCorrecao(Nota(1, 1005), "b2.xml", "Segunda correção refeita", XDocument.Parse("<b2/>"), 2, DateTime.Now, 1);

            Assert.Equal(2, repo.ObterUltimoEvento(1, 1, 1005));
            Assert.Equal(2, repo.ListaCorrecoes(1, 1, 1005).Rows.Count);
            CartaCorrecaoEletronica carta = repo.ObterCartaCorrecao(1, 1, 1005, 2);
            Assert.Equal("Segunda correção refeita", carta.CorrecaoEfetuada);
            Assert.Equal("b2.xml", carta.NomeArquivoXmlCCe);
            // The stored XML comes back in XDocument's serialized form, which writes an empty
            // element with a space before the slash.
            Assert.Equal("<b2 />", carta.ArquivoXmlCCe);
            Assert.Equal(1, carta.StatusTransacao);
        }

        [Fact]
        public void Sequencias_e_Anexos_inserem_ou_atualizam()
        {
            RepositorioSequencias repoSeq = new RepositorioSequencias();
            // Ticks modulo 100000000 give up to eight digits, producing a table name that changes
            // per run, so the first lookup is null.
            string tabela = "SEQ" + DateTime.Now.Ticks % 100000000;
            Assert.Null(repoSeq.ObterSequencia(tabela, 1));

            Sequencias seq = new Sequencias();
            seq.Tabela = tabela;
            seq.Empresa = 1;
            seq.Sequencia = 1;
            // The first call inserts; the second, with the same table and company, updates the
            // value to 5.
            Assert.True(repoSeq.GravarSequencia(seq));
            seq.Sequencia = 5;
            Assert.True(repoSeq.GravarSequencia(seq));
            Sequencias lida = repoSeq.ObterSequencia(tabela, 1);
            Assert.Equal(5, lida.Sequencia);
            // An unset TransacaoEmpresas reads back as an empty string.
            Assert.Equal(string.Empty, lida.TransacaoEmpresas);

            RepositorioAnexos repoAnexo = new RepositorioAnexos();
            // Ticks modulo 1000000 plus 1000 yields a code between 1000 and 1000999 that varies
            // per run.
            int codigo = (int)(DateTime.Now.Ticks % 1000000) + 1000;
            // A code with no attachments gets sequence 1; after one is saved the next is 2.
            Assert.Equal(1, repoAnexo.PegaProximoAnexo(1, codigo));
            Anexos anexo = new Anexos();
            anexo.Empresa = 1;
            anexo.Codigo = codigo;
            anexo.Sequencia = 1;
            anexo.CodTipoAnexo = 2;
            // The trailing space is deliberate: the read-back below shows the path is stored
            // trimmed.
            anexo.CaminhoArquivo = "/tmp/x.xml ";
            anexo.Arquivo = new byte[] { 1, 2, 3 };
            anexo.TransacaoEmpresas = string.Empty;
            Assert.True(repoAnexo.GravarAnexo(anexo));
            Assert.Equal(2, repoAnexo.PegaProximoAnexo(1, codigo));
            DataTable dt = new ExecutorSql().ExecutaComando("Select Caminho, Arquivo from Anexos where Codigo = " + codigo);
            Assert.Equal("/tmp/x.xml", dt.Rows[0]["Caminho"]);
            // The binary content must round-trip byte for byte.
            Assert.Equal(new byte[] { 1, 2, 3 }, (byte[])dt.Rows[0]["Arquivo"]);
        }

        [Fact]
        public void Filtros_grava_atualiza_e_le_o_registro_binario()
        {
            RepositorioFiltros repo = new RepositorioFiltros();
            // Nothing exists for this program and user before the first save.
            Assert.Null(repo.ObterFiltro("TESTE", 0, 7));
            Filtros filtro = new Filtros();
            filtro.Programa = "TESTE";
            filtro.Usuario = 7;
            filtro.Registro = "<a>primeiro</a>";
            Assert.True(repo.GravarFiltro(filtro));
            // The second save updates the same program and user; the accented characters check
            // that the binary Registro keeps its encoding on the way back.
            filtro.Registro = "<a>segundo ção</a>";
            Assert.True(repo.GravarFiltro(filtro));
            Assert.Equal("<a>segundo ção</a>", repo.ObterFiltro("TESTE", 0, 7).Registro);
            // Deleting the row lets the opening null check hold on the next run.
            new ExecutorSql().GravarRegistro("Delete from Filtros where Programa = 'TESTE'");
        }

        [Fact]
        public void Empresa_nome_cnpj_e_estado()
        {
            RepositorioEmpresa repo = new RepositorioEmpresa();
            Assert.Equal("PelroRix Demonstração Ltda", repo.ObterNomeDaEmpresa(1));
            Assert.Equal("11222333000181", repo.ObterCnpjEmpresa(1));
            Assert.Equal("SP", repo.ObterEstadoEmpresa(1));
            // For an unknown company, name and tax number come back empty, while the state lookup
            // throws ApplicationException.
            Assert.Equal(string.Empty, repo.ObterNomeDaEmpresa(99));
            Assert.Equal(string.Empty, repo.ObterCnpjEmpresa(99));
            Assert.Throws<ApplicationException>(() => repo.ObterEstadoEmpresa(99));
            // The fixture has one company and two attachment types.
            Assert.Equal(1, repo.CarregaEmpresas().Rows.Count);
            Assert.Equal(2, new RepositorioTiposAnexos().CarregaTiposAnexo().Rows.Count);
        }

        [Fact]
        public void Entidade_e_dados_da_nota()
        {
            Entidades ent = new RepositorioEntidade().ObterEntidade("C000002");
            Assert.Equal("Beta Indústria S.A.", ent.RazaoSocial);
            Assert.Equal("Curitiba", ent.NomeCidade);
            Assert.Equal("PR", ent.UF);
            Assert.Equal("60746948000112", ent.CNPJ);
            // An unknown entity code yields null.
            Assert.Null(new RepositorioEntidade().ObterEntidade("X999"));

            RepositorioNotas repoNotas = new RepositorioNotas();
            DataRow info = repoNotas.PegaInformacoesEntidade("C000001").Rows[0];
            Assert.Equal("SP", info["CodEstado"].ToString());
            DataRow dados = repoNotas.ObterDadosNotaFiscal(1, 2, 1003).Rows[0];
            Assert.Equal(103, Convert.ToInt32(dados["NumDocumento"]));
            Assert.Equal("EX", dados["CodEstado"].ToString());
            // An unknown control code yields null rather than an empty table.
            Assert.Null(repoNotas.ObterDadosNotaFiscal(1, 2, 9999));
        }

        [Fact]
        public void Series_e_serie_principal()
        {
            RepositorioParCtrSerie repo = new RepositorioParCtrSerie();
            // The list is sorted because the repository's order is not asserted; an unknown
            // company gives null, not an empty list.
            Assert.Equal(new List<string> { "1", "2" }, repo.ListarSeries(1).OrderBy(s => s).ToList());
            Assert.Null(repo.ListarSeries(99));
            ParamControleSerie principal = repo.PegarParametroPrincipal(1);
            Assert.Equal("1", principal.Serie);
            Assert.True(principal.FlagPrincipal);
            Assert.Null(repo.PegarParametroPrincipal(99));
        }

        [Fact]
        public void Usuario_e_tabela()
        {
            RepositorioUsuario repo = new RepositorioUsuario();
            Usuarios ana = repo.VerificaExistencia("ANA");
            Assert.Equal(1, ana.IdUsuario);
            Assert.Equal(1, ana.Empresa);
            // The password is returned in its stored form, not decrypted.
            Assert.Equal("60666E272F17", ana.SenhaCriptografada);
            Assert.Null(repo.VerificaExistencia("NINGUEM"));
            // Existence is checked for the Firebird server type; an unknown table gives false.
            Assert.True(repo.VerificaExistenciaTabela("USUARIOS", Conexoes.TipoServidor.FireBird));
            Assert.False(repo.VerificaExistenciaTabela("NAOEXISTE", Conexoes.TipoServidor.FireBird));
        }
    }
}

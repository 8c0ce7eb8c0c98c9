/*
 * UI tests for the login form and the configuration, notes and consultation panels. They find
 * controls by name with Ambiente.Controle, raise their events with Ambiente.Disparar and collect
 * any dialogs shown through Dialogos.Durante. Most assertions read global Configuracoes state,
 * such as the logged user, the current connection and the company configuration. For that reason
 * each constructor reconnects, and the login tests also clear the logged user. Panels are placed
 * in a visible host form before they are driven.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PelroRix.Apresentacao;
using PelroRix.Apresentacao.Controles;
using PelroRix.Modelo;
using PelroRix.Repositorio;
using Xunit;

namespace PelroRix.Tests
{
    public class LoginTestes
    {
        public LoginTestes()
        {
            Ambiente.Conectar();
            // Clearing the user makes the null assertions reflect only this test.
            Configuracoes.UsuarioLogado = null;
        }

        /// <summary>
        /// Leave is raised on the login box before the password is typed and Entrar is clicked, so
        /// whatever the form does on leaving that field happens first; returns the dialog texts
        /// shown by the click.
        /// </summary>
        private static List<string> Entrar(FormLogin form, string login, string senha)
        {
            TextBox txtUsuario = Ambiente.Controle<TextBox>(form, "txtUsuario");
            txtUsuario.Text = login;
            Ambiente.Disparar(txtUsuario, "Leave");
            Ambiente.Controle<TextBox>(form, "txtSenha").Text = senha;
            return Dialogos.Durante(() => Ambiente.Disparar(Ambiente.Controle<Button>(form, "sbtnEntrar"), "Click"));
        }

        [Fact]
        public void Login_pela_ultima_conexao_do_usuario_com_senha_criptografada()
        {
            FormLogin form = new FormLogin();
            bool fechaAplicacao = false;
            // DevolveStatus reports whether the application should close: a successful login
            // leaves it false, Cancel sets it true.
            form.DevolveStatus += status => fechaAplicacao = status;
            form.Show();
            // The connection list holds the two saved connections.
            Assert.Equal(2, Ambiente.Controle<ComboBox>(form, "cbxConexao").Items.Count);

            // A successful login shows no dialog, switches to the user's last connection with its
            // password, sets the logged user and disposes the form.
            Assert.Empty(Entrar(form, "ANA", "ana123"));
            Assert.Equal("PelroRix Local", Configuracoes.ConexaoAtual);
            Assert.Equal("pelrorix", Configuracoes.configSistema.Password);
            Assert.Equal(1, Configuracoes.UsuarioLogado.IdUsuario);
            Assert.True(form.IsDisposed);
            Assert.False(fechaAplicacao);
        }

        [Fact]
        public void Senha_errada_e_recusada_e_a_janela_fica()
        {
            FormLogin form = new FormLogin();
            form.Show();
            // A wrong password and an unknown user give the same message, the form stays open, and
            // a correct retry on the same form succeeds.
            Assert.Equal(new List<string> { "Usuário ou Senha inválidos!" }, Entrar(form, "BRUNO", "errada"));
            Assert.Null(Configuracoes.UsuarioLogado);
            Assert.False(form.IsDisposed);
            Assert.Equal(new List<string> { "Usuário ou Senha inválidos!" }, Entrar(form, "NINGUEM", "123"));

            Assert.Empty(Entrar(form, "BRUNO", "bruno456"));
            Assert.Equal(2, Configuracoes.UsuarioLogado.IdUsuario);
        }

        [Fact]
        public void Suporte_entra_com_a_senha_dinamica_como_usuario_999()
        {
            FormLogin form = new FormLogin();
            form.Show();
            // The support password is computed from the login; one more than it is refused, and
            // the exact value logs in as user 999.
            int senha = Ferramentas.CalculaSenhaDinamicaUsuario("X-SUPORTE");
            Assert.NotEmpty(Entrar(form, "X-SUPORTE", (senha + 1).ToString()));
            Assert.Null(Configuracoes.UsuarioLogado);

            Assert.Empty(Entrar(form, "X-SUPORTE", senha.ToString()));
            Assert.Equal(999, Configuracoes.UsuarioLogado.IdUsuario);
        }

        [Fact]
        public void Cancelar_pede_o_fim_da_aplicacao()
        {
            FormLogin form = new FormLogin();
            bool fechaAplicacao = false;
            form.DevolveStatus += status => fechaAplicacao = status;
            form.Show();
            // Cancel signals true and logs no one in.
            Ambiente.Disparar(Ambiente.Controle<Button>(form, "sbtnCancelar"), "Click");
            Assert.True(fechaAplicacao);
            Assert.Null(Configuracoes.UsuarioLogado);
        }
    }

    public class PaineisTestes
    {
        public PaineisTestes()
        {
            Ambiente.Conectar();
        }

        /// <summary>
        /// The 820x620 host is shown and never closed; the panel is returned so the test can keep
        /// working with it.
        /// </summary>
        private static T Hospedar<T>(T painel) where T : Control
        {
            Form host = new Form();
            host.Size = new System.Drawing.Size(820, 620);
            host.Controls.Add(painel);
            host.Show();
            return painel;
        }

        [Fact]
        public void Configuracao_valida_e_grava_a_empresa_padrao_em_FILTROS()
        {
            RepositorioFiltros repoFiltros = new RepositorioFiltros();
            // Removing the program's filter row makes the first save start from nothing, so the
            // null check below holds.
            new ExecutorSql().GravarRegistro("Delete from Filtros where Programa = 'PelroRix'");
            ucConfiguracoes uc = Hospedar(new ucConfiguracoes());
            int padrao = 0;
            uc.DevolvePadrao += cod => padrao = cod;

            // An empty save raises one dialog that lists every missing field, hence both texts in
            // msgs[0].
            List<string> msgs = Dialogos.Durante(() => Ambiente.Disparar(Ambiente.Controle<Button>(uc, "sbtnSalvar"), "Click"));
            Assert.Contains("Informe o Certificado Digital.", msgs[0]);
            Assert.Contains("Informe o caminho da Pasta de Envio.", msgs[0]);
            Assert.Null(repoFiltros.ObterFiltro(Configuracoes.NomePrograma, 0, 0));

            ComboBox cbxCertificado = Ambiente.Controle<ComboBox>(uc, "cbxCertificado");
            cbxCertificado.SelectedItem = "CN=PELRORIX DEMONSTRACAO LTDA:11222333000181";
            Ambiente.Controle<TextBox>(uc, "txtPastaEnvio").Text = "/tmp/pelrorix/Envio";
            Ambiente.Controle<TextBox>(uc, "txtPastaRetorno").Text = "/tmp/pelrorix/Retorno";
            Ambiente.Controle<TextBox>(uc, "txtPastaBackup").Text = "/tmp/pelrorix/Backup";
            Ambiente.Controle<TextBox>(uc, "txtUsuario").Text = "fiscal@pelrorix.example";
            Ambiente.Controle<TextBox>(uc, "txtSenha").Text = "segredo";
            // Index 1 of the attachment type list is stored as type 2, as the assertion on the
            // saved company shows.
            Ambiente.Controle<ComboBox>(uc, "cbxTipoAnexo").SelectedIndex = 1;
            Ambiente.Controle<CheckBox>(uc, "chkPadrao").Checked = true;
            msgs = Dialogos.Durante(() => Ambiente.Disparar(Ambiente.Controle<Button>(uc, "sbtnSalvar"), "Click"));
            Assert.Equal(new List<string> { "Configurações salvas!" }, msgs);
            // With chkPadrao checked, the save reports company 1 through DevolvePadrao and makes
            // it the current company.
            Assert.Equal(1, padrao);
            Assert.Equal(1, Configuracoes.configEmpresa.CodEmpresa);

            // The saved Registro is parsed back by Configuracoes.ObterEmpresas into a list whose
            // current company is 1.
            ListaEmpresas lista = Configuracoes.ObterEmpresas(repoFiltros.ObterFiltro(Configuracoes.NomePrograma, 0, 0).Registro);
            Empresas gravada = lista.RolEmpresas.Single();
            Assert.Equal(1, lista.EmpresaAtual);
            // The credentials are stored encrypted, so the saved user differs from what was typed;
            // the timeout of 60 is not set by the test.
            Assert.True(gravada.Criptografado);
            Assert.NotEqual("fiscal@pelrorix.example", gravada.Usuario);
            Assert.Equal(60, gravada.TimeOutWebService);
            Assert.Equal((short)2, gravada.CodTipoAnexo);

            //Lida de novo, como depois de reiniciar: os campos voltam descriptografados
            ucConfiguracoes outro = Hospedar(new ucConfiguracoes());
            // A new panel reads the same filter and shows the values decrypted.
            Assert.Equal("fiscal@pelrorix.example", Ambiente.Controle<TextBox>(outro, "txtUsuario").Text);
            Assert.Equal("/tmp/pelrorix/Backup", Ambiente.Controle<TextBox>(outro, "txtPastaBackup").Text);
            Assert.Equal(cbxCertificado.SelectedItem, Ambiente.Controle<ComboBox>(outro, "cbxCertificado").SelectedItem);
        }

        /// <summary>
        /// Clicks search, appends any dialogs to the shared list, and returns the grid's control
        /// codes sorted; a null DataSource gives an empty list.
        /// </summary>
        private static List<int> Pesquisar(ucNotas uc, List<string> msgs)
        {
            msgs.AddRange(Dialogos.Durante(() => Ambiente.Disparar(Ambiente.Controle<Button>(uc, "sbtnPesquisar"), "Click")));
            DataTable dt = (DataTable)Ambiente.Controle<DataGridView>(uc, "dgvNotas").DataSource;
            return dt == null ? new List<int>() : dt.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r["CodControle"])).OrderBy(c => c).ToList();
        }

        [Fact]
        public void Pesquisa_do_painel_usa_a_serie_principal_e_as_faixas()
        {
            Empresas emp = new Empresas();
            emp.CodEmpresa = 1;
            Configuracoes.configEmpresa = emp;
            ucNotas uc = Hospedar(new ucNotas());
            ComboBox cbxSerie = Ambiente.Controle<ComboBox>(uc, "cbxSerie");
            // The series list starts with "TODAS" followed by the company's series, and the
            // principal series is preselected.
            Assert.Equal(new object[] { "TODAS", "1", "2" }, cbxSerie.Items.Cast<object>().ToArray());
            Assert.Equal("1", cbxSerie.SelectedItem);

            List<string> msgs = new List<string>();
            // Principal series 1 finds 1001 and 1002; with "TODAS" and a start number of 103 only
            // 1003 remains; the number filter stays in place when the entity end is set, and that
            // search finds nothing.
            Assert.Equal(new List<int> { 1001, 1002 }, Pesquisar(uc, msgs));
            cbxSerie.SelectedItem = "TODAS";
            Ambiente.Controle<TextBox>(uc, "txtNotaInicial").Text = "103";
            Assert.Equal(new List<int> { 1003 }, Pesquisar(uc, msgs));
            Ambiente.Controle<TextBox>(uc, "txtEntidadeFinal").Text = "C000002";
            Assert.Empty(Pesquisar(uc, msgs));
            // Only the empty search raised a dialog, so the list holds a single message.
            Assert.Equal(new List<string> { "Nenhuma nota encontrada!" }, msgs);
        }

        [Fact]
        public void Consulta_mostra_o_portal_da_UF_no_ambiente_da_empresa()
        {
            //O arquivo dos portais é lido da pasta do programa, qualquer que seja a pasta atual
            Environment.CurrentDirectory = System.IO.Path.GetTempPath();
            Empresas emp = new Empresas();
            emp.CodEmpresa = 1;
            emp.Ambiente = Empresas.TipoAmbiente.Homologação;
            Configuracoes.configEmpresa = emp;
            NotasFiscais nota = new NotasFiscais();
            nota.NumeroNF = 101;
            nota.NomeEntidade = "Comércio Alfa Ltda";
            nota.ChaveAcesso = "35261211222333000181550010000001011100001011";

            frmConsultaNota form = new frmConsultaNota(nota, 1);
            // Showing the form raises no dialog.
            Assert.Empty(Dialogos.Durante(form.Show));
            string pagina = Ambiente.Controle<Label>(form, "lblPagina").Text;
            // Homologation with option 1 shows the homologation portal with the complete query;
            // production with option 2 below switches to the production portal and the summary
            // query.
            Assert.Contains("hom.nfe.fazenda.gov.br", pagina);
            Assert.Contains("tipoConsulta=completa", pagina);
            Assert.Equal(nota.ChaveAcesso, Ambiente.Controle<TextBox>(form, "txtChaveAcesso").Text);
            // The display format is checked by applying it to 1234.56 in pt-BR, giving a dot for
            // thousands and a comma for decimals.
            Assert.Equal("1.234,56", 1234.56m.ToString(Ambiente.Controle<DevExpress.XtraEditors.TextEdit>(form, "txtValorTotal")
                .Properties.DisplayFormat.FormatString, new System.Globalization.CultureInfo("pt-BR")));
            // The first form is closed before the company is switched to production and a second
            // form is built.
            form.Close();

            emp.Ambiente = Empresas.TipoAmbiente.Produção;
            form = new frmConsultaNota(nota, 2);
            form.Show();
            pagina = Ambiente.Controle<Label>(form, "lblPagina").Text;
            Assert.Contains("www.nfe.fazenda.gov.br", pagina);
            Assert.Contains("tipoConsulta=resumo", pagina);
            form.Close();
        }
    }
}

/*
 * Login dialog that runs once per start. On load it makes sure a connections file path is stored,
 * asking for the file on first use, and fills the combo box from the connection list that
 * Configuracoes loads. Entrar then validates the chosen connection, makes it current and tests it,
 * checks that the USUARIOS table exists and checks the credentials. Only after all of that does it
 * store the user in Configuracoes.UsuarioLogado and close the form. Configuracoes holds the shared
 * static state: file path, connection list, current connection and logged user. The logado flag
 * links the success path to FormLogin_FormClosing, which signals subscribers through DevolveStatus
 * whenever the form closes without a login.
 */
using System;
using System.Windows.Forms;
using PelroRix.Modelo;
using PelroRix.Repositorio;

namespace PelroRix.Apresentacao
{
    public partial class FormLogin : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Subscribers receive true. This form raises it only from FormLogin_FormClosing, and only
        /// when no login succeeded.
        /// </summary>
        public delegate void FechaAplicacao(bool status);
        public event FechaAplicacao DevolveStatus;

        /// <summary>
        /// Set only after the credentials pass and UsuarioLogado is stored. FormLogin_FormClosing
        /// reads it to decide whether to raise DevolveStatus.
        /// </summary>
        private bool logado = false;

        public FormLogin()
        {
            InitializeComponent();
        }

        private void FormLogin_Load(object sender, EventArgs e)
        {
            try
            {
                //Na primeira execução o usuário informa o arquivo de conexões, que fica salvo
                if (!Configuracoes.ChecaExistencia())
                {
                    OpenFileDialog dlg = new OpenFileDialog();
                    dlg.Title = "Selecione o arquivo de conexões";
                    // Cancelling the picker saves nothing and closes the form, which raises
                    // DevolveStatus because logado is still false.
                    if (dlg.ShowDialog() != DialogResult.OK)
                    {
                        this.Close();
                        return;
                    }
                    ConfigGeral cfgGeral = new ConfigGeral();
                    cfgGeral.CaminhoMDB = dlg.FileName;
                    Configuracoes.SalvarConfigGeral(cfgGeral);
                }

                // The path is read back from the stored configuration whether it was just chosen
                // or saved earlier. ListaConexoes is read right after ObterConexoes.
                Configuracoes.CaminhoMDB = Configuracoes.ObterConfigGeral().CaminhoMDB;
                Configuracoes.ObterConexoes();
                // Clearing first avoids duplicate entries. An empty list leaves nothing selected,
                // so Entrar shows the "Selecione a Conexão" warning.
                cbxConexao.Items.Clear();
                cbxConexao.Items.AddRange(Configuracoes.ListaConexoes.ToArray());
                if (cbxConexao.Items.Count > 0) cbxConexao.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // A setup failure is only reported, and the form stays open with whatever the
                // combo already holds.
                MessageBox.Show(ex.Message, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Seleciona a última conexão usada pelo usuário digitado
        private void txtUsuario_Leave(object sender, EventArgs e)
        {
            try
            {
                // A Conexoes that carries only the name serves as the search key, so Contains and
                // SelectedItem depend on Conexoes equality to match it against the listed items.
                // An empty name leaves the current selection as it is.
                string ultima = Configuracoes.ObterUltimaConexaoUsuario(txtUsuario.Text.Trim());
                Conexoes umaConexao = new Conexoes();
                umaConexao.NomeConexao = ultima;
                if (ultima != string.Empty && cbxConexao.Items.Contains(umaConexao))
                    cbxConexao.SelectedItem = umaConexao;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void sbtnEntrar_Click(object sender, EventArgs e)
        {
            // The as cast yields null when nothing is selected.
            Conexoes con = cbxConexao.SelectedItem as Conexoes;
            if (con == null)
            {
                MessageBox.Show("Selecione a Conexão.", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // ValidaDados reports problems through Configuracoes.Mensagens. Any entry blocks the
            // login, and all entries are shown, one per line.
            Configuracoes.ValidaDados(con);
            if (Configuracoes.Mensagens.Count > 0)
            {
                MessageBox.Show(string.Join(Environment.NewLine, Configuracoes.Mensagens.ToArray()), "Atenção!",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                // The connection is applied and named current before TestarConexao and the
                // repository calls run. The test's result is not checked, so only an exception
                // stops the login here.
                Configuracoes.SetarConexao(con);
                Configuracoes.ConexaoAtual = con.NomeConexao;
                new ExecutorSql().TestarConexao();

                RepositorioUsuario repoUsuario = new RepositorioUsuario();
                // The check uses the server type of the chosen connection.
                if (!repoUsuario.VerificaExistenciaTabela("USUARIOS", con.tipoServidor))
                {
                    MessageBox.Show("Tabela de Usuários não encontrada!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                string login = txtUsuario.Text.Trim();
                // Null means the login has no row in USUARIOS.
                Usuarios usuario = repoUsuario.VerificaExistencia(login);
                if (usuario == null)
                {
                    //Usuário de suporte (X-NOME): senha dinâmica da semana
                    if (login.Contains("-") && txtSenha.Text == Ferramentas.CalculaSenhaDinamicaUsuario(login).ToString())
                    {
                        // This user exists only in memory, with IdUsuario 999; nothing is read
                        // from or written to USUARIOS for it.
                        usuario = new Usuarios();
                        usuario.IdUsuario = 999;
                        usuario.Login = login;
                    }
                    else
                    {
                        // The same message covers an unknown login and a wrong password. This
                        // branch leaves the typed password in place.
                        MessageBox.Show("Usuário ou Senha inválidos!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else
                {
                    // ValidaSenha decides using the typed password handed to the user object.
                    usuario.SenhaDigitada = txtSenha.Text;
                    if (!usuario.ValidaSenha())
                    {
                        MessageBox.Show("Usuário ou Senha inválidos!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtSenha.Text = string.Empty;
                        return;
                    }
                }

                // UsuarioLogado is stored before logado is set and Close runs, so the closing
                // handler, which sees logado true, does not raise DevolveStatus.
                Configuracoes.UsuarioLogado = usuario;
                logado = true;
                this.Close();
            }
            catch (Exception ex)
            {
                // Failures of the connection test, table check or query land here. logado stays
                // false and the form stays open.
                MessageBox.Show(ex.Message, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void sbtnCancelar_Click(object sender, EventArgs e)
        {
            // Cancelar is also the CancelButton, so Esc reaches this path too. Closing runs
            // FormLogin_FormClosing with logado false.
            this.Close();
        }

        //Sem login a aplicação é encerrada
        private void FormLogin_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close, including Cancelar, Esc, the title-bar close and a cancelled
            // file picker. The null check skips the signal when nobody subscribed.
            if (!logado && DevolveStatus != null)
                DevolveStatus(true);
        }
    }
}

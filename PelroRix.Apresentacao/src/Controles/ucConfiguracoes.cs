/*
 * Edits per-company settings and stores them all as one serialized record. Load reads the saved
 * company list and fills the company and attachment-type combos from their tables. Picking a
 * company copies its stored or default values into the editors. Changing the local reloads the
 * certificates the certificate combo indexes into. Save rebuilds an Empresas from the editors,
 * validates it, merges it into the list and writes the list back, raising DevolvePadrao when the
 * company is marked as default.
 */
using System;
using System.Data;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using PelroRix.Modelo;
using PelroRix.Repositorio;

namespace PelroRix.Apresentacao.Controles
{
    public partial class ucConfiguracoes : UserControl
    {
        /// <summary>
        /// Subscribers to DevolvePadrao receive the code of the company just saved as default.
        /// </summary>
        public delegate void RecuperaEmpresaPadrao(int idEmpresa);
        public event RecuperaEmpresaPadrao DevolvePadrao;

        /// <summary>
        /// Holds every configured company and the current default. It is filled on Load and written
        /// back whole on each save.
        /// </summary>
        private ListaEmpresas listaEmpresas;
        private DataTable dtEmpresas;
        private DataTable dtTiposAnexo;
        /// <summary>
        /// Starts empty so that selection handlers can index it before any store has been opened.
        /// Its order must match the items of cbxCertificado.
        /// </summary>
        private X509Certificate2Collection certificados = new X509Certificate2Collection();

        public ucConfiguracoes()
        {
            InitializeComponent();
            // The combos hold the enum values themselves, so SelectedItem can be cast straight
            // back to the enum and set by value when a company is shown.
            cbxAmbiente.Items.AddRange(new object[] { Empresas.TipoAmbiente.Produção, Empresas.TipoAmbiente.Homologação });
            cbxLocal.Items.AddRange(new object[] { Empresas.Local.LocalMachine, Empresas.Local.CurrentUser });
        }

        //Carrega as empresas já configuradas (FILTROS), as empresas do ERP e os tipos de anexo
        private void ucConfiguracoes_Load(object sender, EventArgs e)
        {
            try
            {
                // The record is keyed by program name with company 0 and user 0, the same key the
                // save writes to.
                Filtros filtro = new RepositorioFiltros().ObterFiltro(Configuracoes.NomePrograma, 0, 0);
                // With no saved record the list starts empty, so every company shows default
                // settings.
                listaEmpresas = filtro != null ? Configuracoes.ObterEmpresas(filtro.Registro) : new ListaEmpresas();

                dtTiposAnexo = new RepositorioTiposAnexos().CarregaTiposAnexo();
                cbxTipoAnexo.Items.Clear();
                if (dtTiposAnexo != null)
                    foreach (DataRow row in dtTiposAnexo.Rows)
                        cbxTipoAnexo.Items.Add(string.Format("{0} - {1}", row["Codigo"], row["Descricao"]));

                dtEmpresas = new RepositorioEmpresa().CarregaEmpresas();
                cbxEmpresa.Items.Clear();
                if (dtEmpresas != null)
                    foreach (DataRow row in dtEmpresas.Rows)
                        cbxEmpresa.Items.Add(string.Format("{0} - {1}", row["Codigo"], row["Nome"]));
                // Selecting index 0 raises cbxEmpresa_SelectedIndexChanged, which reads
                // listaEmpresas and dtTiposAnexo, so both must already be loaded.
                if (cbxEmpresa.Items.Count > 0) cbxEmpresa.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Mostra a configuração salva da empresa escolhida, descriptografada, ou uma nova
        private void cbxEmpresa_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Combo items were added in row order, so the third item maps to dtEmpresas.Rows[2].
            int codEmpresa = Convert.ToInt32(dtEmpresas.Rows[cbxEmpresa.SelectedIndex]["Codigo"]);
            Empresas emp = listaEmpresas.RolEmpresas.Find(x => x.CodEmpresa == codEmpresa);
            if (emp == null)
            {
                // A company with no saved settings gets Homologação and CurrentUser; its other
                // fields keep the values of a new Empresas.
                emp = new Empresas();
                emp.CodEmpresa = codEmpresa;
                emp.Ambiente = Empresas.TipoAmbiente.Homologação;
                emp.TipoLocal = Empresas.Local.CurrentUser;
            }
            else
                emp.Descriptografar();

            // The box is checked only when this company is the stored default.
            chkPadrao.Checked = listaEmpresas.EmpresaAtual == codEmpresa;
            cbxAmbiente.SelectedItem = emp.Ambiente;
            // A change of selection here raises cbxLocal_SelectedIndexChanged and reloads
            // certificados, so the loop below matches against the store of the company's own
            // local.
            cbxLocal.SelectedItem = emp.TipoLocal;
            cbxCertificado.SelectedIndex = -1;
            // Matching is by Subject; if several certificates share it, the last one wins.
            for (int i = 0; i < certificados.Count; i++)
                if (certificados[i].Subject == emp.CertificadoDigital) cbxCertificado.SelectedIndex = i;
            txtPastaEnvio.Text = emp.PastaEnvio;
            txtPastaRetorno.Text = emp.PastaRetorno;
            txtPastaBackup.Text = emp.PastaBackup;
            // NumericUpDown rejects values outside its range, here 0 to 600 as set in the
            // designer, so the stored value must lie inside it.
            nudTimeOut.Value = emp.TimeOutWebService;
            nudTempoResposta.Value = emp.TempoResposta;
            txtVersaoCCe.Text = emp.VersaoCCe;
            cbxTipoAnexo.SelectedIndex = -1;
            if (dtTiposAnexo != null)
                for (int i = 0; i < dtTiposAnexo.Rows.Count; i++)
                    if (Convert.ToInt16(dtTiposAnexo.Rows[i]["Codigo"]) == emp.CodTipoAnexo) cbxTipoAnexo.SelectedIndex = i;
            chkUtilizaSSL.Checked = emp.UtilizaSSL;
            chkEnviarEmail.Checked = emp.EnviarEmail;
            txtEmail.Text = emp.Email;
            txtServidorSmtp.Text = emp.ServidorSmtp;
            nudPorta.Value = emp.Porta;
            chkUsaAutenticacao.Checked = emp.UsaAutenticacao;
            txtUsuario.Text = emp.Usuario;
            txtSenha.Text = emp.Senha;
            txtCorpoEmail.Text = emp.CorpoEmail;
            chkSalvarPDF.Checked = emp.SalvarPDF;
            txtPastaPDF.Text = emp.PastaPDF;
            chkUtilizarProxy.Checked = emp.UtilizarProxy;
            txtEnderecoProxy.Text = emp.EnderecoProxy;
            nudPortaProxy.Value = emp.PortaProxy;
            txtUsuarioProxy.Text = emp.UsuarioProxy;
            txtSenhaProxy.Text = emp.SenhaProxy;
        }

        //Lista os certificados do repositório "My" do local escolhido
        private void cbxLocal_SelectedIndexChanged(object sender, EventArgs e)
        {
            cbxCertificado.Items.Clear();
            // Reset before opening the store so that, if opening fails, the combo and the
            // collection are both empty and indices stay aligned.
            certificados = new X509Certificate2Collection();
            try
            {
                X509Store store = new X509Store(StoreName.My, (Empresas.Local)cbxLocal.SelectedItem == Empresas.Local.CurrentUser
                    ? StoreLocation.CurrentUser : StoreLocation.LocalMachine);
                store.Open(OpenFlags.ReadOnly);
                certificados = new X509Certificate2Collection(store.Certificates);
                store.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Erro ao listar certificados: {0}", ex.Message), "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            foreach (X509Certificate2 cert in certificados)
                cbxCertificado.Items.Add(cert.Subject);
        }

        private void cbxCertificado_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index is valid in certificados because both were filled in the same order
            // from the same collection.
            lblValidade.Text = cbxCertificado.SelectedIndex >= 0
                ? string.Format("Validade: {0}", certificados[cbxCertificado.SelectedIndex].NotAfter.ToShortDateString())
                : "Validade:";
        }

        private Empresas MontaEmpresa()
        {
            Empresas emp = new Empresas();
            // With no company selected the code is 0.
            emp.CodEmpresa = cbxEmpresa.SelectedIndex >= 0 ? Convert.ToInt32(dtEmpresas.Rows[cbxEmpresa.SelectedIndex]["Codigo"]) : 0;
            emp.Ambiente = (Empresas.TipoAmbiente)cbxAmbiente.SelectedItem;
            emp.TipoLocal = (Empresas.Local)cbxLocal.SelectedItem;
            if (cbxCertificado.SelectedIndex >= 0)
            {
                emp.CertificadoDigital = certificados[cbxCertificado.SelectedIndex].Subject;
                emp.DataValidade = certificados[cbxCertificado.SelectedIndex].NotAfter;
            }
            emp.PastaEnvio = txtPastaEnvio.Text.Trim();
            emp.PastaRetorno = txtPastaRetorno.Text.Trim();
            emp.PastaBackup = txtPastaBackup.Text.Trim();
            emp.TimeOutWebService = (int)nudTimeOut.Value;
            emp.TempoResposta = (int)nudTempoResposta.Value;
            emp.VersaoCCe = txtVersaoCCe.Text.Trim();
            // The combo index maps to the row of dtTiposAnexo it was built from; with none chosen
            // the code is 0.
            emp.CodTipoAnexo = cbxTipoAnexo.SelectedIndex >= 0 ? Convert.ToInt16(dtTiposAnexo.Rows[cbxTipoAnexo.SelectedIndex]["Codigo"]) : (short)0;
            emp.UtilizaSSL = chkUtilizaSSL.Checked;
            emp.EnviarEmail = chkEnviarEmail.Checked;
            emp.Email = txtEmail.Text.Trim();
            emp.ServidorSmtp = txtServidorSmtp.Text.Trim();
            emp.Porta = (int)nudPorta.Value;
            emp.UsaAutenticacao = chkUsaAutenticacao.Checked;
            emp.Usuario = txtUsuario.Text.Trim();
            // Passwords and the mail body are kept exactly as typed, without trimming.
            emp.Senha = txtSenha.Text;
            emp.CorpoEmail = txtCorpoEmail.Text;
            emp.SalvarPDF = chkSalvarPDF.Checked;
            emp.PastaPDF = txtPastaPDF.Text.Trim();
            emp.UtilizarProxy = chkUtilizarProxy.Checked;
            emp.EnderecoProxy = txtEnderecoProxy.Text.Trim();
            emp.PortaProxy = (int)nudPortaProxy.Value;
            emp.UsuarioProxy = txtUsuarioProxy.Text.Trim();
            emp.SenhaProxy = txtSenhaProxy.Text;
            return emp;
        }

        private void sbtnSalvar_Click(object sender, EventArgs e)
        {
            try
            {
                Empresas emp = MontaEmpresa();
                Configuracoes.ValidaDadosEmpresa(emp);
                // Any message collected during validation stops the save before anything is
                // changed or written.
                if (Configuracoes.Mensagens.Count > 0)
                {
                    MessageBox.Show(string.Join(Environment.NewLine, Configuracoes.Mensagens.ToArray()), "Atenção!",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                listaEmpresas.RolEmpresas.Remove(emp);
                listaEmpresas.RolEmpresas.Add(emp);
                // Unchecking the box leaves EmpresaAtual unchanged; only a checked box moves the
                // default.
                if (chkPadrao.Checked) listaEmpresas.EmpresaAtual = emp.CodEmpresa;
                //Usuário e senha do e-mail ficam gravados criptografados
                foreach (Empresas umaEmpresa in listaEmpresas.RolEmpresas)
                    umaEmpresa.Criptografar();

                Filtros filtro = new Filtros();
                filtro.Programa = Configuracoes.NomePrograma;
                filtro.Empresa = 0;
                filtro.Usuario = 0;
                // The whole list, not just the edited company, is serialized into the one record
                // read back on Load.
                filtro.Registro = Configuracoes.DevolveXml(listaEmpresas);
                new RepositorioFiltros().GravarFiltro(filtro);

                if (chkPadrao.Checked)
                {
                    // The event fires only when the saved company is marked as default.
                    if (DevolvePadrao != null) DevolvePadrao(emp.CodEmpresa);
                    Configuracoes.SetarEmpresa(listaEmpresas, false);
                }
                MessageBox.Show("Configurações salvas!", "PelroRix", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

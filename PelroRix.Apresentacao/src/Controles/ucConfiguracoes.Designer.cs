namespace PelroRix.Apresentacao.Controles
{
    partial class ucConfiguracoes
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.gbxEmpresa = new System.Windows.Forms.GroupBox();
            this.lblEmpresa = new DevExpress.XtraEditors.LabelControl();
            this.cbxEmpresa = new System.Windows.Forms.ComboBox();
            this.chkPadrao = new System.Windows.Forms.CheckBox();
            this.lblAmbiente = new DevExpress.XtraEditors.LabelControl();
            this.cbxAmbiente = new System.Windows.Forms.ComboBox();
            this.lblLocal = new DevExpress.XtraEditors.LabelControl();
            this.cbxLocal = new System.Windows.Forms.ComboBox();
            this.lblCertificado = new DevExpress.XtraEditors.LabelControl();
            this.cbxCertificado = new System.Windows.Forms.ComboBox();
            this.lblValidade = new DevExpress.XtraEditors.LabelControl();
            this.gbxPastas = new System.Windows.Forms.GroupBox();
            this.lblPastaEnvio = new DevExpress.XtraEditors.LabelControl();
            this.txtPastaEnvio = new DevExpress.XtraEditors.TextEdit();
            this.lblPastaRetorno = new DevExpress.XtraEditors.LabelControl();
            this.txtPastaRetorno = new DevExpress.XtraEditors.TextEdit();
            this.lblPastaBackup = new DevExpress.XtraEditors.LabelControl();
            this.txtPastaBackup = new DevExpress.XtraEditors.TextEdit();
            this.gbxWebService = new System.Windows.Forms.GroupBox();
            this.lblTimeOut = new DevExpress.XtraEditors.LabelControl();
            this.nudTimeOut = new System.Windows.Forms.NumericUpDown();
            this.lblTempoResposta = new DevExpress.XtraEditors.LabelControl();
            this.nudTempoResposta = new System.Windows.Forms.NumericUpDown();
            this.lblVersaoCCe = new DevExpress.XtraEditors.LabelControl();
            this.txtVersaoCCe = new DevExpress.XtraEditors.TextEdit();
            this.lblTipoAnexo = new DevExpress.XtraEditors.LabelControl();
            this.cbxTipoAnexo = new System.Windows.Forms.ComboBox();
            this.chkUtilizaSSL = new System.Windows.Forms.CheckBox();
            this.gbxEmail = new System.Windows.Forms.GroupBox();
            this.chkEnviarEmail = new System.Windows.Forms.CheckBox();
            this.lblEmail = new DevExpress.XtraEditors.LabelControl();
            this.txtEmail = new DevExpress.XtraEditors.TextEdit();
            this.lblServidorSmtp = new DevExpress.XtraEditors.LabelControl();
            this.txtServidorSmtp = new DevExpress.XtraEditors.TextEdit();
            this.lblPorta = new DevExpress.XtraEditors.LabelControl();
            this.nudPorta = new System.Windows.Forms.NumericUpDown();
            this.chkUsaAutenticacao = new System.Windows.Forms.CheckBox();
            this.lblUsuario = new DevExpress.XtraEditors.LabelControl();
            this.txtUsuario = new DevExpress.XtraEditors.TextEdit();
            this.lblSenha = new DevExpress.XtraEditors.LabelControl();
            this.txtSenha = new DevExpress.XtraEditors.TextEdit();
            this.lblCorpoEmail = new DevExpress.XtraEditors.LabelControl();
            this.txtCorpoEmail = new DevExpress.XtraEditors.TextEdit();
            this.gbxPDF = new System.Windows.Forms.GroupBox();
            this.chkSalvarPDF = new System.Windows.Forms.CheckBox();
            this.lblPastaPDF = new DevExpress.XtraEditors.LabelControl();
            this.txtPastaPDF = new DevExpress.XtraEditors.TextEdit();
            this.gbxProxy = new System.Windows.Forms.GroupBox();
            this.chkUtilizarProxy = new System.Windows.Forms.CheckBox();
            this.lblEnderecoProxy = new DevExpress.XtraEditors.LabelControl();
            this.txtEnderecoProxy = new DevExpress.XtraEditors.TextEdit();
            this.lblPortaProxy = new DevExpress.XtraEditors.LabelControl();
            this.nudPortaProxy = new System.Windows.Forms.NumericUpDown();
            this.lblUsuarioProxy = new DevExpress.XtraEditors.LabelControl();
            this.txtUsuarioProxy = new DevExpress.XtraEditors.TextEdit();
            this.lblSenhaProxy = new DevExpress.XtraEditors.LabelControl();
            this.txtSenhaProxy = new DevExpress.XtraEditors.TextEdit();
            this.sbtnSalvar = new DevExpress.XtraEditors.SimpleButton();
            this.gbxEmpresa.SuspendLayout();
            this.gbxPastas.SuspendLayout();
            this.gbxWebService.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTempoResposta)).BeginInit();
            this.gbxEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPorta)).BeginInit();
            this.gbxPDF.SuspendLayout();
            this.gbxProxy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPortaProxy)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxEmpresa
            // 
            this.gbxEmpresa.Controls.Add(this.lblEmpresa);
            this.gbxEmpresa.Controls.Add(this.cbxEmpresa);
            this.gbxEmpresa.Controls.Add(this.chkPadrao);
            this.gbxEmpresa.Controls.Add(this.lblAmbiente);
            this.gbxEmpresa.Controls.Add(this.cbxAmbiente);
            this.gbxEmpresa.Controls.Add(this.lblLocal);
            this.gbxEmpresa.Controls.Add(this.cbxLocal);
            this.gbxEmpresa.Controls.Add(this.lblCertificado);
            this.gbxEmpresa.Controls.Add(this.cbxCertificado);
            this.gbxEmpresa.Controls.Add(this.lblValidade);
            this.gbxEmpresa.Location = new System.Drawing.Point(10, 10);
            this.gbxEmpresa.Name = "gbxEmpresa";
            this.gbxEmpresa.Size = new System.Drawing.Size(380, 180);
            this.gbxEmpresa.Text = "Empresa";
            // 
            // lblEmpresa
            // 
            this.lblEmpresa.Location = new System.Drawing.Point(10, 25);
            this.lblEmpresa.Name = "lblEmpresa";
            this.lblEmpresa.Text = "Empresa";
            // 
            // cbxEmpresa
            // 
            this.cbxEmpresa.Location = new System.Drawing.Point(100, 22);
            this.cbxEmpresa.Name = "cbxEmpresa";
            this.cbxEmpresa.Size = new System.Drawing.Size(265, 21);
            this.cbxEmpresa.TabIndex = 0;
            this.cbxEmpresa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxEmpresa.SelectedIndexChanged += new System.EventHandler(this.cbxEmpresa_SelectedIndexChanged);
            // 
            // chkPadrao
            // 
            this.chkPadrao.Location = new System.Drawing.Point(100, 50);
            this.chkPadrao.Name = "chkPadrao";
            this.chkPadrao.TabIndex = 1;
            this.chkPadrao.Text = "Empresa padrão";
            this.chkPadrao.AutoSize = true;
            // 
            // lblAmbiente
            // 
            this.lblAmbiente.Location = new System.Drawing.Point(10, 78);
            this.lblAmbiente.Name = "lblAmbiente";
            this.lblAmbiente.Text = "Ambiente";
            // 
            // cbxAmbiente
            // 
            this.cbxAmbiente.Location = new System.Drawing.Point(100, 75);
            this.cbxAmbiente.Name = "cbxAmbiente";
            this.cbxAmbiente.Size = new System.Drawing.Size(265, 21);
            this.cbxAmbiente.TabIndex = 2;
            this.cbxAmbiente.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblLocal
            // 
            this.lblLocal.Location = new System.Drawing.Point(10, 106);
            this.lblLocal.Name = "lblLocal";
            this.lblLocal.Text = "Local";
            // 
            // cbxLocal
            // 
            this.cbxLocal.Location = new System.Drawing.Point(100, 103);
            this.cbxLocal.Name = "cbxLocal";
            this.cbxLocal.Size = new System.Drawing.Size(265, 21);
            this.cbxLocal.TabIndex = 3;
            this.cbxLocal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLocal.SelectedIndexChanged += new System.EventHandler(this.cbxLocal_SelectedIndexChanged);
            // 
            // lblCertificado
            // 
            this.lblCertificado.Location = new System.Drawing.Point(10, 134);
            this.lblCertificado.Name = "lblCertificado";
            this.lblCertificado.Text = "Certificado";
            // 
            // cbxCertificado
            // 
            this.cbxCertificado.Location = new System.Drawing.Point(100, 131);
            this.cbxCertificado.Name = "cbxCertificado";
            this.cbxCertificado.Size = new System.Drawing.Size(265, 21);
            this.cbxCertificado.TabIndex = 4;
            this.cbxCertificado.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCertificado.SelectedIndexChanged += new System.EventHandler(this.cbxCertificado_SelectedIndexChanged);
            // 
            // lblValidade
            // 
            this.lblValidade.Location = new System.Drawing.Point(100, 158);
            this.lblValidade.Name = "lblValidade";
            this.lblValidade.Text = "Validade:";
            // 
            // gbxPastas
            // 
            this.gbxPastas.Controls.Add(this.lblPastaEnvio);
            this.gbxPastas.Controls.Add(this.txtPastaEnvio);
            this.gbxPastas.Controls.Add(this.lblPastaRetorno);
            this.gbxPastas.Controls.Add(this.txtPastaRetorno);
            this.gbxPastas.Controls.Add(this.lblPastaBackup);
            this.gbxPastas.Controls.Add(this.txtPastaBackup);
            this.gbxPastas.Location = new System.Drawing.Point(10, 195);
            this.gbxPastas.Name = "gbxPastas";
            this.gbxPastas.Size = new System.Drawing.Size(380, 110);
            this.gbxPastas.Text = "Pastas";
            // 
            // lblPastaEnvio
            // 
            this.lblPastaEnvio.Location = new System.Drawing.Point(10, 25);
            this.lblPastaEnvio.Name = "lblPastaEnvio";
            this.lblPastaEnvio.Text = "Envio";
            // 
            // txtPastaEnvio
            // 
            this.txtPastaEnvio.Location = new System.Drawing.Point(100, 22);
            this.txtPastaEnvio.Name = "txtPastaEnvio";
            this.txtPastaEnvio.Size = new System.Drawing.Size(265, 20);
            this.txtPastaEnvio.TabIndex = 5;
            // 
            // lblPastaRetorno
            // 
            this.lblPastaRetorno.Location = new System.Drawing.Point(10, 52);
            this.lblPastaRetorno.Name = "lblPastaRetorno";
            this.lblPastaRetorno.Text = "Retorno";
            // 
            // txtPastaRetorno
            // 
            this.txtPastaRetorno.Location = new System.Drawing.Point(100, 49);
            this.txtPastaRetorno.Name = "txtPastaRetorno";
            this.txtPastaRetorno.Size = new System.Drawing.Size(265, 20);
            this.txtPastaRetorno.TabIndex = 6;
            // 
            // lblPastaBackup
            // 
            this.lblPastaBackup.Location = new System.Drawing.Point(10, 79);
            this.lblPastaBackup.Name = "lblPastaBackup";
            this.lblPastaBackup.Text = "Backup";
            // 
            // txtPastaBackup
            // 
            this.txtPastaBackup.Location = new System.Drawing.Point(100, 76);
            this.txtPastaBackup.Name = "txtPastaBackup";
            this.txtPastaBackup.Size = new System.Drawing.Size(265, 20);
            this.txtPastaBackup.TabIndex = 7;
            // 
            // gbxWebService
            // 
            this.gbxWebService.Controls.Add(this.lblTimeOut);
            this.gbxWebService.Controls.Add(this.nudTimeOut);
            this.gbxWebService.Controls.Add(this.lblTempoResposta);
            this.gbxWebService.Controls.Add(this.nudTempoResposta);
            this.gbxWebService.Controls.Add(this.lblVersaoCCe);
            this.gbxWebService.Controls.Add(this.txtVersaoCCe);
            this.gbxWebService.Controls.Add(this.lblTipoAnexo);
            this.gbxWebService.Controls.Add(this.cbxTipoAnexo);
            this.gbxWebService.Controls.Add(this.chkUtilizaSSL);
            this.gbxWebService.Location = new System.Drawing.Point(10, 310);
            this.gbxWebService.Name = "gbxWebService";
            this.gbxWebService.Size = new System.Drawing.Size(380, 165);
            this.gbxWebService.Text = "Web Service";
            // 
            // lblTimeOut
            // 
            this.lblTimeOut.Location = new System.Drawing.Point(10, 25);
            this.lblTimeOut.Name = "lblTimeOut";
            this.lblTimeOut.Text = "Time-out (s)";
            // 
            // nudTimeOut
            // 
            this.nudTimeOut.Location = new System.Drawing.Point(150, 22);
            this.nudTimeOut.Name = "nudTimeOut";
            this.nudTimeOut.Size = new System.Drawing.Size(80, 20);
            this.nudTimeOut.TabIndex = 8;
            this.nudTimeOut.Maximum = 600;
            // 
            // lblTempoResposta
            // 
            this.lblTempoResposta.Location = new System.Drawing.Point(10, 52);
            this.lblTempoResposta.Name = "lblTempoResposta";
            this.lblTempoResposta.Text = "Tempo de resposta (s)";
            // 
            // nudTempoResposta
            // 
            this.nudTempoResposta.Location = new System.Drawing.Point(150, 49);
            this.nudTempoResposta.Name = "nudTempoResposta";
            this.nudTempoResposta.Size = new System.Drawing.Size(80, 20);
            this.nudTempoResposta.TabIndex = 9;
            this.nudTempoResposta.Maximum = 600;
            // 
            // lblVersaoCCe
            // 
            this.lblVersaoCCe.Location = new System.Drawing.Point(10, 79);
            this.lblVersaoCCe.Name = "lblVersaoCCe";
            this.lblVersaoCCe.Text = "Versão da CC-e";
            // 
            // txtVersaoCCe
            // 
            this.txtVersaoCCe.Location = new System.Drawing.Point(150, 76);
            this.txtVersaoCCe.Name = "txtVersaoCCe";
            this.txtVersaoCCe.Size = new System.Drawing.Size(215, 20);
            this.txtVersaoCCe.TabIndex = 10;
            // 
            // lblTipoAnexo
            // 
            this.lblTipoAnexo.Location = new System.Drawing.Point(10, 106);
            this.lblTipoAnexo.Name = "lblTipoAnexo";
            this.lblTipoAnexo.Text = "Tipo de anexo";
            // 
            // cbxTipoAnexo
            // 
            this.cbxTipoAnexo.Location = new System.Drawing.Point(150, 103);
            this.cbxTipoAnexo.Name = "cbxTipoAnexo";
            this.cbxTipoAnexo.Size = new System.Drawing.Size(215, 21);
            this.cbxTipoAnexo.TabIndex = 11;
            this.cbxTipoAnexo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // chkUtilizaSSL
            // 
            this.chkUtilizaSSL.Location = new System.Drawing.Point(150, 132);
            this.chkUtilizaSSL.Name = "chkUtilizaSSL";
            this.chkUtilizaSSL.TabIndex = 12;
            this.chkUtilizaSSL.Text = "Utiliza SSL";
            this.chkUtilizaSSL.AutoSize = true;
            // 
            // gbxEmail
            // 
            this.gbxEmail.Controls.Add(this.chkEnviarEmail);
            this.gbxEmail.Controls.Add(this.lblEmail);
            this.gbxEmail.Controls.Add(this.txtEmail);
            this.gbxEmail.Controls.Add(this.lblServidorSmtp);
            this.gbxEmail.Controls.Add(this.txtServidorSmtp);
            this.gbxEmail.Controls.Add(this.lblPorta);
            this.gbxEmail.Controls.Add(this.nudPorta);
            this.gbxEmail.Controls.Add(this.chkUsaAutenticacao);
            this.gbxEmail.Controls.Add(this.lblUsuario);
            this.gbxEmail.Controls.Add(this.txtUsuario);
            this.gbxEmail.Controls.Add(this.lblSenha);
            this.gbxEmail.Controls.Add(this.txtSenha);
            this.gbxEmail.Controls.Add(this.lblCorpoEmail);
            this.gbxEmail.Controls.Add(this.txtCorpoEmail);
            this.gbxEmail.Location = new System.Drawing.Point(400, 10);
            this.gbxEmail.Name = "gbxEmail";
            this.gbxEmail.Size = new System.Drawing.Size(390, 265);
            this.gbxEmail.Text = "E-mail";
            // 
            // chkEnviarEmail
            // 
            this.chkEnviarEmail.Location = new System.Drawing.Point(100, 20);
            this.chkEnviarEmail.Name = "chkEnviarEmail";
            this.chkEnviarEmail.TabIndex = 13;
            this.chkEnviarEmail.Text = "Enviar e-mail";
            this.chkEnviarEmail.AutoSize = true;
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new System.Drawing.Point(10, 48);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Text = "E-mail";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(100, 45);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(275, 20);
            this.txtEmail.TabIndex = 14;
            // 
            // lblServidorSmtp
            // 
            this.lblServidorSmtp.Location = new System.Drawing.Point(10, 75);
            this.lblServidorSmtp.Name = "lblServidorSmtp";
            this.lblServidorSmtp.Text = "Servidor SMTP";
            // 
            // txtServidorSmtp
            // 
            this.txtServidorSmtp.Location = new System.Drawing.Point(100, 72);
            this.txtServidorSmtp.Name = "txtServidorSmtp";
            this.txtServidorSmtp.Size = new System.Drawing.Size(275, 20);
            this.txtServidorSmtp.TabIndex = 15;
            // 
            // lblPorta
            // 
            this.lblPorta.Location = new System.Drawing.Point(10, 102);
            this.lblPorta.Name = "lblPorta";
            this.lblPorta.Text = "Porta";
            // 
            // nudPorta
            // 
            this.nudPorta.Location = new System.Drawing.Point(100, 99);
            this.nudPorta.Name = "nudPorta";
            this.nudPorta.Size = new System.Drawing.Size(80, 20);
            this.nudPorta.TabIndex = 16;
            this.nudPorta.Maximum = 65535;
            // 
            // chkUsaAutenticacao
            // 
            this.chkUsaAutenticacao.Location = new System.Drawing.Point(190, 100);
            this.chkUsaAutenticacao.Name = "chkUsaAutenticacao";
            this.chkUsaAutenticacao.TabIndex = 17;
            this.chkUsaAutenticacao.Text = "Usa autenticação";
            this.chkUsaAutenticacao.AutoSize = true;
            // 
            // lblUsuario
            // 
            this.lblUsuario.Location = new System.Drawing.Point(10, 129);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Text = "Usuário";
            // 
            // txtUsuario
            // 
            this.txtUsuario.Location = new System.Drawing.Point(100, 126);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(275, 20);
            this.txtUsuario.TabIndex = 18;
            // 
            // lblSenha
            // 
            this.lblSenha.Location = new System.Drawing.Point(10, 156);
            this.lblSenha.Name = "lblSenha";
            this.lblSenha.Text = "Senha";
            // 
            // txtSenha
            // 
            this.txtSenha.Location = new System.Drawing.Point(100, 153);
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.Size = new System.Drawing.Size(275, 20);
            this.txtSenha.TabIndex = 19;
            this.txtSenha.PasswordChar = '*';
            // 
            // lblCorpoEmail
            // 
            this.lblCorpoEmail.Location = new System.Drawing.Point(10, 183);
            this.lblCorpoEmail.Name = "lblCorpoEmail";
            this.lblCorpoEmail.Text = "Corpo";
            // 
            // txtCorpoEmail
            // 
            this.txtCorpoEmail.Location = new System.Drawing.Point(100, 180);
            this.txtCorpoEmail.Name = "txtCorpoEmail";
            this.txtCorpoEmail.Size = new System.Drawing.Size(275, 75);
            this.txtCorpoEmail.TabIndex = 20;
            this.txtCorpoEmail.Multiline = true;
            // 
            // gbxPDF
            // 
            this.gbxPDF.Controls.Add(this.chkSalvarPDF);
            this.gbxPDF.Controls.Add(this.lblPastaPDF);
            this.gbxPDF.Controls.Add(this.txtPastaPDF);
            this.gbxPDF.Location = new System.Drawing.Point(400, 280);
            this.gbxPDF.Name = "gbxPDF";
            this.gbxPDF.Size = new System.Drawing.Size(390, 80);
            this.gbxPDF.Text = "PDF";
            // 
            // chkSalvarPDF
            // 
            this.chkSalvarPDF.Location = new System.Drawing.Point(100, 20);
            this.chkSalvarPDF.Name = "chkSalvarPDF";
            this.chkSalvarPDF.TabIndex = 21;
            this.chkSalvarPDF.Text = "Salvar PDF";
            this.chkSalvarPDF.AutoSize = true;
            // 
            // lblPastaPDF
            // 
            this.lblPastaPDF.Location = new System.Drawing.Point(10, 48);
            this.lblPastaPDF.Name = "lblPastaPDF";
            this.lblPastaPDF.Text = "Pasta do PDF";
            // 
            // txtPastaPDF
            // 
            this.txtPastaPDF.Location = new System.Drawing.Point(100, 45);
            this.txtPastaPDF.Name = "txtPastaPDF";
            this.txtPastaPDF.Size = new System.Drawing.Size(275, 20);
            this.txtPastaPDF.TabIndex = 22;
            // 
            // gbxProxy
            // 
            this.gbxProxy.Controls.Add(this.chkUtilizarProxy);
            this.gbxProxy.Controls.Add(this.lblEnderecoProxy);
            this.gbxProxy.Controls.Add(this.txtEnderecoProxy);
            this.gbxProxy.Controls.Add(this.lblPortaProxy);
            this.gbxProxy.Controls.Add(this.nudPortaProxy);
            this.gbxProxy.Controls.Add(this.lblUsuarioProxy);
            this.gbxProxy.Controls.Add(this.txtUsuarioProxy);
            this.gbxProxy.Controls.Add(this.lblSenhaProxy);
            this.gbxProxy.Controls.Add(this.txtSenhaProxy);
            this.gbxProxy.Location = new System.Drawing.Point(400, 365);
            this.gbxProxy.Name = "gbxProxy";
            this.gbxProxy.Size = new System.Drawing.Size(390, 130);
            this.gbxProxy.Text = "Proxy";
            // 
            // chkUtilizarProxy
            // 
            this.chkUtilizarProxy.Location = new System.Drawing.Point(100, 20);
            this.chkUtilizarProxy.Name = "chkUtilizarProxy";
            this.chkUtilizarProxy.TabIndex = 23;
            this.chkUtilizarProxy.Text = "Utilizar proxy";
            this.chkUtilizarProxy.AutoSize = true;
            // 
            // lblEnderecoProxy
            // 
            this.lblEnderecoProxy.Location = new System.Drawing.Point(10, 48);
            this.lblEnderecoProxy.Name = "lblEnderecoProxy";
            this.lblEnderecoProxy.Text = "Endereço";
            // 
            // txtEnderecoProxy
            // 
            this.txtEnderecoProxy.Location = new System.Drawing.Point(100, 45);
            this.txtEnderecoProxy.Name = "txtEnderecoProxy";
            this.txtEnderecoProxy.Size = new System.Drawing.Size(190, 20);
            this.txtEnderecoProxy.TabIndex = 24;
            // 
            // lblPortaProxy
            // 
            this.lblPortaProxy.Location = new System.Drawing.Point(295, 48);
            this.lblPortaProxy.Name = "lblPortaProxy";
            this.lblPortaProxy.Text = "Porta";
            // 
            // nudPortaProxy
            // 
            this.nudPortaProxy.Location = new System.Drawing.Point(330, 45);
            this.nudPortaProxy.Name = "nudPortaProxy";
            this.nudPortaProxy.Size = new System.Drawing.Size(50, 20);
            this.nudPortaProxy.TabIndex = 25;
            this.nudPortaProxy.Maximum = 65535;
            // 
            // lblUsuarioProxy
            // 
            this.lblUsuarioProxy.Location = new System.Drawing.Point(10, 75);
            this.lblUsuarioProxy.Name = "lblUsuarioProxy";
            this.lblUsuarioProxy.Text = "Usuário";
            // 
            // txtUsuarioProxy
            // 
            this.txtUsuarioProxy.Location = new System.Drawing.Point(100, 72);
            this.txtUsuarioProxy.Name = "txtUsuarioProxy";
            this.txtUsuarioProxy.Size = new System.Drawing.Size(275, 20);
            this.txtUsuarioProxy.TabIndex = 26;
            // 
            // lblSenhaProxy
            // 
            this.lblSenhaProxy.Location = new System.Drawing.Point(10, 102);
            this.lblSenhaProxy.Name = "lblSenhaProxy";
            this.lblSenhaProxy.Text = "Senha";
            // 
            // txtSenhaProxy
            // 
            this.txtSenhaProxy.Location = new System.Drawing.Point(100, 99);
            this.txtSenhaProxy.Name = "txtSenhaProxy";
            this.txtSenhaProxy.Size = new System.Drawing.Size(275, 20);
            this.txtSenhaProxy.TabIndex = 27;
            this.txtSenhaProxy.PasswordChar = '*';
            // 
            // sbtnSalvar
            // 
            this.sbtnSalvar.Location = new System.Drawing.Point(10, 490);
            this.sbtnSalvar.Name = "sbtnSalvar";
            this.sbtnSalvar.Size = new System.Drawing.Size(120, 27);
            this.sbtnSalvar.TabIndex = 28;
            this.sbtnSalvar.Text = "&Salvar";
            this.sbtnSalvar.Click += new System.EventHandler(this.sbtnSalvar_Click);
            // 
            // ucConfiguracoes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbxEmpresa);
            this.Controls.Add(this.gbxPastas);
            this.Controls.Add(this.gbxWebService);
            this.Controls.Add(this.gbxEmail);
            this.Controls.Add(this.gbxPDF);
            this.Controls.Add(this.gbxProxy);
            this.Controls.Add(this.sbtnSalvar);
            this.Size = new System.Drawing.Size(800, 530);
            this.Load += new System.EventHandler(this.ucConfiguracoes_Load);
            this.Name = "ucConfiguracoes";
            this.gbxEmpresa.ResumeLayout(false);
            this.gbxEmpresa.PerformLayout();
            this.gbxPastas.ResumeLayout(false);
            this.gbxPastas.PerformLayout();
            this.gbxWebService.ResumeLayout(false);
            this.gbxWebService.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTempoResposta)).EndInit();
            this.gbxEmail.ResumeLayout(false);
            this.gbxEmail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPorta)).EndInit();
            this.gbxPDF.ResumeLayout(false);
            this.gbxPDF.PerformLayout();
            this.gbxProxy.ResumeLayout(false);
            this.gbxProxy.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPortaProxy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox gbxEmpresa;
        private DevExpress.XtraEditors.LabelControl lblEmpresa;
        private System.Windows.Forms.ComboBox cbxEmpresa;
        private System.Windows.Forms.CheckBox chkPadrao;
        private DevExpress.XtraEditors.LabelControl lblAmbiente;
        private System.Windows.Forms.ComboBox cbxAmbiente;
        private DevExpress.XtraEditors.LabelControl lblLocal;
        private System.Windows.Forms.ComboBox cbxLocal;
        private DevExpress.XtraEditors.LabelControl lblCertificado;
        private System.Windows.Forms.ComboBox cbxCertificado;
        private DevExpress.XtraEditors.LabelControl lblValidade;
        private System.Windows.Forms.GroupBox gbxPastas;
        private DevExpress.XtraEditors.LabelControl lblPastaEnvio;
        private DevExpress.XtraEditors.TextEdit txtPastaEnvio;
        private DevExpress.XtraEditors.LabelControl lblPastaRetorno;
        private DevExpress.XtraEditors.TextEdit txtPastaRetorno;
        private DevExpress.XtraEditors.LabelControl lblPastaBackup;
        private DevExpress.XtraEditors.TextEdit txtPastaBackup;
        private System.Windows.Forms.GroupBox gbxWebService;
        private DevExpress.XtraEditors.LabelControl lblTimeOut;
        private System.Windows.Forms.NumericUpDown nudTimeOut;
        private DevExpress.XtraEditors.LabelControl lblTempoResposta;
        private System.Windows.Forms.NumericUpDown nudTempoResposta;
        private DevExpress.XtraEditors.LabelControl lblVersaoCCe;
        private DevExpress.XtraEditors.TextEdit txtVersaoCCe;
        private DevExpress.XtraEditors.LabelControl lblTipoAnexo;
        private System.Windows.Forms.ComboBox cbxTipoAnexo;
        private System.Windows.Forms.CheckBox chkUtilizaSSL;
        private System.Windows.Forms.GroupBox gbxEmail;
        private System.Windows.Forms.CheckBox chkEnviarEmail;
        private DevExpress.XtraEditors.LabelControl lblEmail;
        private DevExpress.XtraEditors.TextEdit txtEmail;
        private DevExpress.XtraEditors.LabelControl lblServidorSmtp;
        private DevExpress.XtraEditors.TextEdit txtServidorSmtp;
        private DevExpress.XtraEditors.LabelControl lblPorta;
        private System.Windows.Forms.NumericUpDown nudPorta;
        private System.Windows.Forms.CheckBox chkUsaAutenticacao;
        private DevExpress.XtraEditors.LabelControl lblUsuario;
        private DevExpress.XtraEditors.TextEdit txtUsuario;
        private DevExpress.XtraEditors.LabelControl lblSenha;
        private DevExpress.XtraEditors.TextEdit txtSenha;
        private DevExpress.XtraEditors.LabelControl lblCorpoEmail;
        private DevExpress.XtraEditors.TextEdit txtCorpoEmail;
        private System.Windows.Forms.GroupBox gbxPDF;
        private System.Windows.Forms.CheckBox chkSalvarPDF;
        private DevExpress.XtraEditors.LabelControl lblPastaPDF;
        private DevExpress.XtraEditors.TextEdit txtPastaPDF;
        private System.Windows.Forms.GroupBox gbxProxy;
        private System.Windows.Forms.CheckBox chkUtilizarProxy;
        private DevExpress.XtraEditors.LabelControl lblEnderecoProxy;
        private DevExpress.XtraEditors.TextEdit txtEnderecoProxy;
        private DevExpress.XtraEditors.LabelControl lblPortaProxy;
        private System.Windows.Forms.NumericUpDown nudPortaProxy;
        private DevExpress.XtraEditors.LabelControl lblUsuarioProxy;
        private DevExpress.XtraEditors.TextEdit txtUsuarioProxy;
        private DevExpress.XtraEditors.LabelControl lblSenhaProxy;
        private DevExpress.XtraEditors.TextEdit txtSenhaProxy;
        private DevExpress.XtraEditors.SimpleButton sbtnSalvar;
    }
}

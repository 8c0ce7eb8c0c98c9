namespace PelroRix.Apresentacao
{
    partial class FormPrincipal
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolMenu = new System.Windows.Forms.ToolStrip();
            this.tsbEmpresa = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbHora = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbVersao = new System.Windows.Forms.ToolStripLabel();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbData = new System.Windows.Forms.ToolStripLabel();
            this.tsProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.sccControles = new DevExpress.XtraEditors.SplitContainerControl();
            this.navBarControl1 = new DevExpress.XtraNavBar.NavBarControl();
            this.navOpcoes = new DevExpress.XtraNavBar.NavBarGroup();
            this.navCarta = new DevExpress.XtraNavBar.NavBarItem();
            this.navConfiguracoes = new DevExpress.XtraNavBar.NavBarGroup();
            this.navConfig = new DevExpress.XtraNavBar.NavBarItem();
            this.navUpdate = new DevExpress.XtraNavBar.NavBarItem();
            this.navSair = new DevExpress.XtraNavBar.NavBarGroup();
            this.navFechar = new DevExpress.XtraNavBar.NavBarItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sccControles)).BeginInit();
            this.sccControles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).BeginInit();
            this.SuspendLayout();
            // 
            // toolMenu
            // 
            this.toolMenu.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.toolMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbEmpresa,
            this.toolStripSeparator3,
            this.tsbHora,
            this.toolStripSeparator2,
            this.tsbVersao,
            this.toolStripSeparator1,
            this.tsbData,
            this.tsProgressBar});
            this.toolMenu.Location = new System.Drawing.Point(0, 583);
            this.toolMenu.Name = "toolMenu";
            this.toolMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.toolMenu.Size = new System.Drawing.Size(973, 25);
            this.toolMenu.Stretch = true;
            this.toolMenu.TabIndex = 0;
            this.toolMenu.Text = "toolStrip1";
            // 
            // tsbEmpresa
            // 
            this.tsbEmpresa.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.tsbEmpresa.Name = "tsbEmpresa";
            this.tsbEmpresa.Size = new System.Drawing.Size(108, 22);
            this.tsbEmpresa.Text = "Nome da Empresa";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbHora
            // 
            this.tsbHora.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbHora.Name = "tsbHora";
            this.tsbHora.Size = new System.Drawing.Size(64, 22);
            this.tsbHora.Text = "Hora Atual";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbVersao
            // 
            this.tsbVersao.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbVersao.Name = "tsbVersao";
            this.tsbVersao.Size = new System.Drawing.Size(42, 22);
            this.tsbVersao.Text = "Versão";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tsbData
            // 
            this.tsbData.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbData.Name = "tsbData";
            this.tsbData.Size = new System.Drawing.Size(62, 22);
            this.tsbData.Text = "Data Atual";
            // 
            // tsProgressBar
            // 
            this.tsProgressBar.Name = "tsProgressBar";
            this.tsProgressBar.Size = new System.Drawing.Size(200, 22);
            this.tsProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.tsProgressBar.Visible = false;
            // 
            // sccControles
            // 
            this.sccControles.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.sccControles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sccControles.Location = new System.Drawing.Point(0, 0);
            this.sccControles.Name = "sccControles";
            this.sccControles.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.sccControles.Panel1.Controls.Add(this.navBarControl1);
            this.sccControles.Panel1.Text = "Panel1";
            this.sccControles.Panel2.AppearanceCaption.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.sccControles.Panel2.AppearanceCaption.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.sccControles.Panel2.AppearanceCaption.BorderColor = System.Drawing.Color.Silver;
            this.sccControles.Panel2.AppearanceCaption.Options.UseBackColor = true;
            this.sccControles.Panel2.AppearanceCaption.Options.UseBorderColor = true;
            this.sccControles.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.sccControles.Panel2.Text = "Panel2";
            this.sccControles.Size = new System.Drawing.Size(973, 583);
            this.sccControles.SplitterPosition = 166;
            this.sccControles.TabIndex = 1;
            // 
            // navBarControl1
            // 
            this.navBarControl1.ActiveGroup = this.navOpcoes;
            this.navBarControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.navBarControl1.ContentButtonHint = null;
            this.navBarControl1.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navOpcoes,
            this.navConfiguracoes,
            this.navSair});
            this.navBarControl1.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navCarta,
            this.navConfig,
            this.navFechar,
            this.navUpdate});
            this.navBarControl1.Location = new System.Drawing.Point(12, 12);
            this.navBarControl1.Name = "navBarControl1";
            this.navBarControl1.OptionsNavPane.ExpandedWidth = 140;
            this.navBarControl1.Size = new System.Drawing.Size(140, 473);
            this.navBarControl1.TabIndex = 0;
            this.navBarControl1.Text = "navBarControl1";
            // 
            // navOpcoes
            // 
            this.navOpcoes.Caption = "Carta de Correção";
            this.navOpcoes.Expanded = true;
            this.navOpcoes.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsText;
            this.navOpcoes.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navCarta)});
            this.navOpcoes.Name = "navOpcoes";
            // 
            // navCarta
            // 
            this.navCarta.Caption = "Carta de Correção";
            this.navCarta.LargeImage = global::PelroRix.Apresentacao.Properties.Resources.document_edit1;
            this.navCarta.Name = "navCarta";
            this.navCarta.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navCarta_LinkClicked);
            // 
            // navConfiguracoes
            // 
            this.navConfiguracoes.Caption = "Configurações";
            this.navConfiguracoes.Expanded = true;
            this.navConfiguracoes.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsText;
            this.navConfiguracoes.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navConfig),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navUpdate)});
            this.navConfiguracoes.Name = "navConfiguracoes";
            // 
            // navConfig
            // 
            this.navConfig.Caption = "Configurações";
            this.navConfig.LargeImage = global::PelroRix.Apresentacao.Properties.Resources.gear_preferences;
            this.navConfig.Name = "navConfig";
            this.navConfig.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navConfig_LinkClicked);
            // 
            // navUpdate
            // 
            this.navUpdate.Caption = "Baixar Atualização";
            this.navUpdate.Hint = "Função será implementada futuramente";
            this.navUpdate.LargeImage = global::PelroRix.Apresentacao.Properties.Resources.gear_refresh;
            this.navUpdate.Name = "navUpdate";
            this.navUpdate.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navUpdate_LinkClicked);
            // 
            // navSair
            // 
            this.navSair.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.navSair.Appearance.BackColor2 = System.Drawing.Color.LightGray;
            this.navSair.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.navSair.Appearance.Options.UseBackColor = true;
            this.navSair.Appearance.Options.UseBorderColor = true;
            this.navSair.Appearance.Options.UseFont = true;
            this.navSair.Appearance.Options.UseForeColor = true;
            this.navSair.Appearance.Options.UseImage = true;
            this.navSair.Appearance.Options.UseTextOptions = true;
            this.navSair.AppearanceBackground.BackColor = System.Drawing.Color.LightGray;
            this.navSair.AppearanceBackground.BackColor2 = System.Drawing.Color.LightGray;
            this.navSair.AppearanceBackground.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.navSair.AppearanceBackground.Options.UseBackColor = true;
            this.navSair.AppearanceBackground.Options.UseBorderColor = true;
            this.navSair.AppearanceBackground.Options.UseFont = true;
            this.navSair.AppearanceBackground.Options.UseForeColor = true;
            this.navSair.AppearanceBackground.Options.UseImage = true;
            this.navSair.AppearanceBackground.Options.UseTextOptions = true;
            this.navSair.AppearanceHotTracked.BackColor = System.Drawing.Color.LightGray;
            this.navSair.AppearanceHotTracked.BackColor2 = System.Drawing.Color.LightGray;
            this.navSair.AppearanceHotTracked.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.navSair.AppearanceHotTracked.Options.UseBackColor = true;
            this.navSair.AppearanceHotTracked.Options.UseBorderColor = true;
            this.navSair.AppearanceHotTracked.Options.UseFont = true;
            this.navSair.AppearanceHotTracked.Options.UseForeColor = true;
            this.navSair.AppearanceHotTracked.Options.UseImage = true;
            this.navSair.AppearanceHotTracked.Options.UseTextOptions = true;
            this.navSair.AppearancePressed.BackColor = System.Drawing.Color.LightGray;
            this.navSair.AppearancePressed.BackColor2 = System.Drawing.Color.LightGray;
            this.navSair.AppearancePressed.BorderColor = System.Drawing.Color.Black;
            this.navSair.AppearancePressed.Options.UseBackColor = true;
            this.navSair.AppearancePressed.Options.UseBorderColor = true;
            this.navSair.AppearancePressed.Options.UseFont = true;
            this.navSair.AppearancePressed.Options.UseForeColor = true;
            this.navSair.AppearancePressed.Options.UseImage = true;
            this.navSair.AppearancePressed.Options.UseTextOptions = true;
            this.navSair.Caption = "Sair";
            this.navSair.Expanded = true;
            this.navSair.GroupStyle = DevExpress.XtraNavBar.NavBarGroupStyle.LargeIconsText;
            this.navSair.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navFechar)});
            this.navSair.Name = "navSair";
            // 
            // navFechar
            // 
            this.navFechar.AppearancePressed.BorderColor = System.Drawing.Color.Black;
            this.navFechar.AppearancePressed.Options.UseBorderColor = true;
            this.navFechar.Caption = "Fechar o Sistema";
            this.navFechar.LargeImage = global::PelroRix.Apresentacao.Properties.Resources.door2;
            this.navFechar.Name = "navFechar";
            this.navFechar.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navFechar_LinkClicked);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormPrincipal
            // 
            this.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(973, 608);
            this.Controls.Add(this.sccControles);
            this.Controls.Add(this.toolMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.KeyPreview = true;
            this.Name = "FormPrincipal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PelroRix - Carta de Correção Eletrônica - Menu Principal";
            this.Activated += new System.EventHandler(this.FormPrincipal_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPrincipal_FormClosing);
            this.Load += new System.EventHandler(this.FormPrincipal_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormPrincipal_KeyDown);
            this.toolMenu.ResumeLayout(false);
            this.toolMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sccControles)).EndInit();
            this.sccControles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolMenu;
        private System.Windows.Forms.ToolStripLabel tsbHora;
        private System.Windows.Forms.ToolStripLabel tsbData;
        private System.Windows.Forms.ToolStripLabel tsbEmpresa;
        private DevExpress.XtraEditors.SplitContainerControl sccControles;
        private DevExpress.XtraNavBar.NavBarControl navBarControl1;
        private DevExpress.XtraNavBar.NavBarGroup navOpcoes;
        private DevExpress.XtraNavBar.NavBarItem navCarta;
        private DevExpress.XtraNavBar.NavBarGroup navConfiguracoes;
        private DevExpress.XtraNavBar.NavBarItem navConfig;
        private DevExpress.XtraNavBar.NavBarGroup navSair;
        private DevExpress.XtraNavBar.NavBarItem navFechar;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraNavBar.NavBarItem navUpdate;
        private System.Windows.Forms.ToolStripLabel tsbVersao;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripProgressBar tsProgressBar;
    }
}

namespace PelroRix.Apresentacao
{
    partial class frmConsultaNota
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

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblObs = new DevExpress.XtraEditors.LabelControl();
            this.lblPagina = new DevExpress.XtraEditors.LabelControl();
            this.gbxNota = new System.Windows.Forms.GroupBox();
            this.txtValorTotal = new DevExpress.XtraEditors.TextEdit();
            this.lblValorTotal = new DevExpress.XtraEditors.LabelControl();
            this.txtChaveAcesso = new DevExpress.XtraEditors.TextEdit();
            this.lblChave = new DevExpress.XtraEditors.LabelControl();
            this.txtRazaoSocial = new DevExpress.XtraEditors.TextEdit();
            this.txtCodEntidade = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtDtEmissao = new DevExpress.XtraEditors.TextEdit();
            this.lblDtEmissao = new DevExpress.XtraEditors.LabelControl();
            this.txtNumNF = new DevExpress.XtraEditors.TextEdit();
            this.lblNumeroNF = new DevExpress.XtraEditors.LabelControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.sbtnFechar = new DevExpress.XtraEditors.SimpleButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.panel1.SuspendLayout();
            this.gbxNota.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtValorTotal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChaveAcesso.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRazaoSocial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodEntidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDtEmissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumNF.Properties)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblObs);
            this.panel1.Controls.Add(this.lblPagina);
            this.panel1.Controls.Add(this.gbxNota);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(848, 134);
            this.panel1.TabIndex = 0;
            // 
            // lblObs
            // 
            this.lblObs.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblObs.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblObs.Location = new System.Drawing.Point(12, 112);
            this.lblObs.Name = "lblObs";
            this.lblObs.Size = new System.Drawing.Size(84, 16);
            this.lblObs.TabIndex = 2;
            this.lblObs.Text = "Observações";
            // 
            // lblPagina
            // 
            this.lblPagina.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblPagina.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblPagina.Location = new System.Drawing.Point(48, 91);
            this.lblPagina.Name = "lblPagina";
            this.lblPagina.Size = new System.Drawing.Size(48, 16);
            this.lblPagina.TabIndex = 1;
            this.lblPagina.Text = "Página:";
            // 
            // gbxNota
            // 
            this.gbxNota.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxNota.Controls.Add(this.txtValorTotal);
            this.gbxNota.Controls.Add(this.lblValorTotal);
            this.gbxNota.Controls.Add(this.txtChaveAcesso);
            this.gbxNota.Controls.Add(this.lblChave);
            this.gbxNota.Controls.Add(this.txtRazaoSocial);
            this.gbxNota.Controls.Add(this.txtCodEntidade);
            this.gbxNota.Controls.Add(this.labelControl1);
            this.gbxNota.Controls.Add(this.txtDtEmissao);
            this.gbxNota.Controls.Add(this.lblDtEmissao);
            this.gbxNota.Controls.Add(this.txtNumNF);
            this.gbxNota.Controls.Add(this.lblNumeroNF);
            this.gbxNota.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.gbxNota.Location = new System.Drawing.Point(12, 10);
            this.gbxNota.Name = "gbxNota";
            this.gbxNota.Size = new System.Drawing.Size(824, 77);
            this.gbxNota.TabIndex = 0;
            this.gbxNota.TabStop = false;
            this.gbxNota.Text = "Dados da Nota";
            // 
            // txtValorTotal
            // 
            this.txtValorTotal.Location = new System.Drawing.Point(669, 46);
            this.txtValorTotal.Name = "txtValorTotal";
            this.txtValorTotal.Properties.Appearance.Options.UseTextOptions = true;
            this.txtValorTotal.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtValorTotal.Properties.DisplayFormat.FormatString = "#,##0.00";
            this.txtValorTotal.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtValorTotal.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtValorTotal.Properties.ReadOnly = true;
            this.txtValorTotal.Size = new System.Drawing.Size(106, 20);
            this.txtValorTotal.TabIndex = 10;
            this.txtValorTotal.TabStop = false;
            // 
            // lblValorTotal
            // 
            this.lblValorTotal.Location = new System.Drawing.Point(571, 49);
            this.lblValorTotal.Name = "lblValorTotal";
            this.lblValorTotal.Size = new System.Drawing.Size(92, 13);
            this.lblValorTotal.TabIndex = 9;
            this.lblValorTotal.Text = "Valor Total da Nota";
            // 
            // txtChaveAcesso
            // 
            this.txtChaveAcesso.Location = new System.Drawing.Point(99, 46);
            this.txtChaveAcesso.Name = "txtChaveAcesso";
            this.txtChaveAcesso.Properties.ReadOnly = true;
            this.txtChaveAcesso.Size = new System.Drawing.Size(309, 20);
            this.txtChaveAcesso.TabIndex = 8;
            this.txtChaveAcesso.TabStop = false;
            // 
            // lblChave
            // 
            this.lblChave.Location = new System.Drawing.Point(11, 49);
            this.lblChave.Name = "lblChave";
            this.lblChave.Size = new System.Drawing.Size(83, 13);
            this.lblChave.TabIndex = 7;
            this.lblChave.Text = "Chave de Acesso";
            // 
            // txtRazaoSocial
            // 
            this.txtRazaoSocial.Location = new System.Drawing.Point(466, 20);
            this.txtRazaoSocial.Name = "txtRazaoSocial";
            this.txtRazaoSocial.Properties.ReadOnly = true;
            this.txtRazaoSocial.Size = new System.Drawing.Size(309, 20);
            this.txtRazaoSocial.TabIndex = 6;
            this.txtRazaoSocial.TabStop = false;
            // 
            // txtCodEntidade
            // 
            this.txtCodEntidade.Location = new System.Drawing.Point(399, 20);
            this.txtCodEntidade.Name = "txtCodEntidade";
            this.txtCodEntidade.Properties.ReadOnly = true;
            this.txtCodEntidade.Size = new System.Drawing.Size(61, 20);
            this.txtCodEntidade.TabIndex = 5;
            this.txtCodEntidade.TabStop = false;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(351, 23);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(42, 13);
            this.labelControl1.TabIndex = 4;
            this.labelControl1.Text = "Entidade";
            // 
            // txtDtEmissao
            // 
            this.txtDtEmissao.Location = new System.Drawing.Point(260, 20);
            this.txtDtEmissao.Name = "txtDtEmissao";
            this.txtDtEmissao.Properties.DisplayFormat.FormatString = "d";
            this.txtDtEmissao.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.txtDtEmissao.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.DateTime;
            this.txtDtEmissao.Properties.ReadOnly = true;
            this.txtDtEmissao.Size = new System.Drawing.Size(85, 20);
            this.txtDtEmissao.TabIndex = 3;
            this.txtDtEmissao.TabStop = false;
            // 
            // lblDtEmissao
            // 
            this.lblDtEmissao.Location = new System.Drawing.Point(190, 23);
            this.lblDtEmissao.Name = "lblDtEmissao";
            this.lblDtEmissao.Size = new System.Drawing.Size(64, 13);
            this.lblDtEmissao.TabIndex = 2;
            this.lblDtEmissao.Text = "Data Emissão";
            // 
            // txtNumNF
            // 
            this.txtNumNF.Location = new System.Drawing.Point(99, 20);
            this.txtNumNF.Name = "txtNumNF";
            this.txtNumNF.Properties.Appearance.Options.UseTextOptions = true;
            this.txtNumNF.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtNumNF.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtNumNF.Properties.ReadOnly = true;
            this.txtNumNF.Size = new System.Drawing.Size(85, 20);
            this.txtNumNF.TabIndex = 1;
            this.txtNumNF.TabStop = false;
            // 
            // lblNumeroNF
            // 
            this.lblNumeroNF.Location = new System.Drawing.Point(16, 23);
            this.lblNumeroNF.Name = "lblNumeroNF";
            this.lblNumeroNF.Size = new System.Drawing.Size(78, 13);
            this.lblNumeroNF.TabIndex = 0;
            this.lblNumeroNF.Text = "Número da Nota";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.sbtnFechar);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 543);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(848, 45);
            this.panel2.TabIndex = 1;
            // 
            // sbtnFechar
            // 
            this.sbtnFechar.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.sbtnFechar.Location = new System.Drawing.Point(366, 10);
            this.sbtnFechar.Name = "sbtnFechar";
            this.sbtnFechar.Size = new System.Drawing.Size(117, 23);
            this.sbtnFechar.TabIndex = 0;
            this.sbtnFechar.Text = "&Fechar";
            this.sbtnFechar.Click += new System.EventHandler(this.sbtnFechar_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.webBrowser1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 134);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(848, 409);
            this.panel3.TabIndex = 2;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(848, 409);
            this.webBrowser1.TabIndex = 0;
            // 
            // frmConsultaNota
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(848, 588);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "frmConsultaNota";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Consulta Valida da NF-e";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmConsultaNota_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbxNota.ResumeLayout(false);
            this.gbxNota.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtValorTotal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtChaveAcesso.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRazaoSocial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodEntidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDtEmissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumNF.Properties)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbxNota;
        private DevExpress.XtraEditors.TextEdit txtValorTotal;
        private DevExpress.XtraEditors.LabelControl lblValorTotal;
        private DevExpress.XtraEditors.TextEdit txtChaveAcesso;
        private DevExpress.XtraEditors.LabelControl lblChave;
        private DevExpress.XtraEditors.TextEdit txtRazaoSocial;
        private DevExpress.XtraEditors.TextEdit txtCodEntidade;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtDtEmissao;
        private DevExpress.XtraEditors.LabelControl lblDtEmissao;
        private DevExpress.XtraEditors.TextEdit txtNumNF;
        private DevExpress.XtraEditors.LabelControl lblNumeroNF;
        private System.Windows.Forms.Panel panel2;
        private DevExpress.XtraEditors.SimpleButton sbtnFechar;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private DevExpress.XtraEditors.LabelControl lblPagina;
        private DevExpress.XtraEditors.LabelControl lblObs;
    }
}

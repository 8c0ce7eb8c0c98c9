namespace PelroRix.Apresentacao
{
    partial class FormLogin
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
            this.lblUsuario = new DevExpress.XtraEditors.LabelControl();
            this.txtUsuario = new DevExpress.XtraEditors.TextEdit();
            this.lblSenha = new DevExpress.XtraEditors.LabelControl();
            this.txtSenha = new DevExpress.XtraEditors.TextEdit();
            this.lblConexao = new DevExpress.XtraEditors.LabelControl();
            this.cbxConexao = new System.Windows.Forms.ComboBox();
            this.sbtnEntrar = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblUsuario
            // 
            this.lblUsuario.Location = new System.Drawing.Point(20, 23);
            this.lblUsuario.Name = "lblUsuario";
            this.lblUsuario.Text = "Usuário";
            // 
            // txtUsuario
            // 
            this.txtUsuario.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUsuario.Location = new System.Drawing.Point(90, 20);
            this.txtUsuario.Name = "txtUsuario";
            this.txtUsuario.Size = new System.Drawing.Size(200, 20);
            this.txtUsuario.TabIndex = 0;
            this.txtUsuario.Leave += new System.EventHandler(this.txtUsuario_Leave);
            // 
            // lblSenha
            // 
            this.lblSenha.Location = new System.Drawing.Point(20, 53);
            this.lblSenha.Name = "lblSenha";
            this.lblSenha.Text = "Senha";
            // 
            // txtSenha
            // 
            this.txtSenha.Location = new System.Drawing.Point(90, 50);
            this.txtSenha.Name = "txtSenha";
            this.txtSenha.PasswordChar = '*';
            this.txtSenha.Size = new System.Drawing.Size(200, 20);
            this.txtSenha.TabIndex = 1;
            // 
            // lblConexao
            // 
            this.lblConexao.Location = new System.Drawing.Point(20, 83);
            this.lblConexao.Name = "lblConexao";
            this.lblConexao.Text = "Conexão";
            // 
            // cbxConexao
            // 
            this.cbxConexao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxConexao.Location = new System.Drawing.Point(90, 80);
            this.cbxConexao.Name = "cbxConexao";
            this.cbxConexao.Size = new System.Drawing.Size(200, 21);
            this.cbxConexao.TabIndex = 2;
            // 
            // sbtnEntrar
            // 
            this.sbtnEntrar.Location = new System.Drawing.Point(90, 120);
            this.sbtnEntrar.Name = "sbtnEntrar";
            this.sbtnEntrar.Size = new System.Drawing.Size(95, 25);
            this.sbtnEntrar.TabIndex = 3;
            this.sbtnEntrar.Text = "&Entrar";
            this.sbtnEntrar.Click += new System.EventHandler(this.sbtnEntrar_Click);
            // 
            // sbtnCancelar
            // 
            this.sbtnCancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbtnCancelar.Location = new System.Drawing.Point(195, 120);
            this.sbtnCancelar.Name = "sbtnCancelar";
            this.sbtnCancelar.Size = new System.Drawing.Size(95, 25);
            this.sbtnCancelar.TabIndex = 4;
            this.sbtnCancelar.Text = "&Cancelar";
            this.sbtnCancelar.Click += new System.EventHandler(this.sbtnCancelar_Click);
            // 
            // FormLogin
            // 
            this.AcceptButton = this.sbtnEntrar;
            this.CancelButton = this.sbtnCancelar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(315, 165);
            this.Controls.Add(this.lblUsuario);
            this.Controls.Add(this.txtUsuario);
            this.Controls.Add(this.lblSenha);
            this.Controls.Add(this.txtSenha);
            this.Controls.Add(this.lblConexao);
            this.Controls.Add(this.cbxConexao);
            this.Controls.Add(this.sbtnEntrar);
            this.Controls.Add(this.sbtnCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PelroRix - Login";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormLogin_FormClosing);
            this.Load += new System.EventHandler(this.FormLogin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblUsuario;
        private DevExpress.XtraEditors.TextEdit txtUsuario;
        private DevExpress.XtraEditors.LabelControl lblSenha;
        private DevExpress.XtraEditors.TextEdit txtSenha;
        private DevExpress.XtraEditors.LabelControl lblConexao;
        private System.Windows.Forms.ComboBox cbxConexao;
        private DevExpress.XtraEditors.SimpleButton sbtnEntrar;
        private DevExpress.XtraEditors.SimpleButton sbtnCancelar;
    }
}

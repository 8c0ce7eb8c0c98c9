namespace PelroRix.Apresentacao.Controles
{
    partial class ucNotas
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
            this.gbxFiltros = new System.Windows.Forms.GroupBox();
            this.lblDataInicial = new DevExpress.XtraEditors.LabelControl();
            this.dtpInicial = new System.Windows.Forms.DateTimePicker();
            this.lblDataFinal = new DevExpress.XtraEditors.LabelControl();
            this.dtpFinal = new System.Windows.Forms.DateTimePicker();
            this.lblSituacao = new DevExpress.XtraEditors.LabelControl();
            this.cbxSituacao = new System.Windows.Forms.ComboBox();
            this.lblSerie = new DevExpress.XtraEditors.LabelControl();
            this.cbxSerie = new System.Windows.Forms.ComboBox();
            this.lblControle = new DevExpress.XtraEditors.LabelControl();
            this.txtControleInicial = new DevExpress.XtraEditors.TextEdit();
            this.txtControleFinal = new DevExpress.XtraEditors.TextEdit();
            this.lblEntidade = new DevExpress.XtraEditors.LabelControl();
            this.txtEntidadeInicial = new DevExpress.XtraEditors.TextEdit();
            this.txtEntidadeFinal = new DevExpress.XtraEditors.TextEdit();
            this.lblNota = new DevExpress.XtraEditors.LabelControl();
            this.txtNotaInicial = new DevExpress.XtraEditors.TextEdit();
            this.txtNotaFinal = new DevExpress.XtraEditors.TextEdit();
            this.sbtnPesquisar = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnConsultaCompleta = new DevExpress.XtraEditors.SimpleButton();
            this.sbtnConsultaResumida = new DevExpress.XtraEditors.SimpleButton();
            this.dgvNotas = new System.Windows.Forms.DataGridView();
            this.gbxCarta = new System.Windows.Forms.GroupBox();
            this.dgvCorrecoes = new System.Windows.Forms.DataGridView();
            this.lblCorrecao = new DevExpress.XtraEditors.LabelControl();
            this.txtCorrecao = new DevExpress.XtraEditors.TextEdit();
            this.sbtnEnviar = new DevExpress.XtraEditors.SimpleButton();
            this.gbxFiltros.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotas)).BeginInit();
            this.gbxCarta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCorrecoes)).BeginInit();
            this.SuspendLayout();
            // 
            // gbxFiltros
            // 
            this.gbxFiltros.Controls.Add(this.lblDataInicial);
            this.gbxFiltros.Controls.Add(this.dtpInicial);
            this.gbxFiltros.Controls.Add(this.lblDataFinal);
            this.gbxFiltros.Controls.Add(this.dtpFinal);
            this.gbxFiltros.Controls.Add(this.lblSituacao);
            this.gbxFiltros.Controls.Add(this.cbxSituacao);
            this.gbxFiltros.Controls.Add(this.lblSerie);
            this.gbxFiltros.Controls.Add(this.cbxSerie);
            this.gbxFiltros.Controls.Add(this.lblControle);
            this.gbxFiltros.Controls.Add(this.txtControleInicial);
            this.gbxFiltros.Controls.Add(this.txtControleFinal);
            this.gbxFiltros.Controls.Add(this.lblEntidade);
            this.gbxFiltros.Controls.Add(this.txtEntidadeInicial);
            this.gbxFiltros.Controls.Add(this.txtEntidadeFinal);
            this.gbxFiltros.Controls.Add(this.lblNota);
            this.gbxFiltros.Controls.Add(this.txtNotaInicial);
            this.gbxFiltros.Controls.Add(this.txtNotaFinal);
            this.gbxFiltros.Controls.Add(this.sbtnPesquisar);
            this.gbxFiltros.Controls.Add(this.sbtnConsultaCompleta);
            this.gbxFiltros.Controls.Add(this.sbtnConsultaResumida);
            this.gbxFiltros.Location = new System.Drawing.Point(10, 5);
            this.gbxFiltros.Name = "gbxFiltros";
            this.gbxFiltros.Size = new System.Drawing.Size(785, 110);
            this.gbxFiltros.Text = "Filtros";
            // 
            // lblDataInicial
            // 
            this.lblDataInicial.Location = new System.Drawing.Point(10, 22);
            this.lblDataInicial.Name = "lblDataInicial";
            this.lblDataInicial.Text = "Data inicial";
            // 
            // dtpInicial
            // 
            this.dtpInicial.Location = new System.Drawing.Point(90, 19);
            this.dtpInicial.Name = "dtpInicial";
            this.dtpInicial.Size = new System.Drawing.Size(100, 20);
            this.dtpInicial.TabIndex = 0;
            this.dtpInicial.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblDataFinal
            // 
            this.lblDataFinal.Location = new System.Drawing.Point(200, 22);
            this.lblDataFinal.Name = "lblDataFinal";
            this.lblDataFinal.Text = "Data final";
            // 
            // dtpFinal
            // 
            this.dtpFinal.Location = new System.Drawing.Point(265, 19);
            this.dtpFinal.Name = "dtpFinal";
            this.dtpFinal.Size = new System.Drawing.Size(100, 20);
            this.dtpFinal.TabIndex = 1;
            this.dtpFinal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            // 
            // lblSituacao
            // 
            this.lblSituacao.Location = new System.Drawing.Point(380, 22);
            this.lblSituacao.Name = "lblSituacao";
            this.lblSituacao.Text = "Situação";
            // 
            // cbxSituacao
            // 
            this.cbxSituacao.Location = new System.Drawing.Point(440, 19);
            this.cbxSituacao.Name = "cbxSituacao";
            this.cbxSituacao.Size = new System.Drawing.Size(120, 21);
            this.cbxSituacao.TabIndex = 2;
            this.cbxSituacao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblSerie
            // 
            this.lblSerie.Location = new System.Drawing.Point(575, 22);
            this.lblSerie.Name = "lblSerie";
            this.lblSerie.Text = "Série";
            // 
            // cbxSerie
            // 
            this.cbxSerie.Location = new System.Drawing.Point(615, 19);
            this.cbxSerie.Name = "cbxSerie";
            this.cbxSerie.Size = new System.Drawing.Size(80, 21);
            this.cbxSerie.TabIndex = 3;
            this.cbxSerie.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblControle
            // 
            this.lblControle.Location = new System.Drawing.Point(10, 50);
            this.lblControle.Name = "lblControle";
            this.lblControle.Text = "Controle";
            // 
            // txtControleInicial
            // 
            this.txtControleInicial.Location = new System.Drawing.Point(90, 47);
            this.txtControleInicial.Name = "txtControleInicial";
            this.txtControleInicial.Size = new System.Drawing.Size(100, 20);
            this.txtControleInicial.TabIndex = 4;
            // 
            // txtControleFinal
            // 
            this.txtControleFinal.Location = new System.Drawing.Point(200, 47);
            this.txtControleFinal.Name = "txtControleFinal";
            this.txtControleFinal.Size = new System.Drawing.Size(100, 20);
            this.txtControleFinal.TabIndex = 5;
            // 
            // lblEntidade
            // 
            this.lblEntidade.Location = new System.Drawing.Point(310, 50);
            this.lblEntidade.Name = "lblEntidade";
            this.lblEntidade.Text = "Entidade";
            // 
            // txtEntidadeInicial
            // 
            this.txtEntidadeInicial.Location = new System.Drawing.Point(370, 47);
            this.txtEntidadeInicial.Name = "txtEntidadeInicial";
            this.txtEntidadeInicial.Size = new System.Drawing.Size(90, 20);
            this.txtEntidadeInicial.TabIndex = 6;
            this.txtEntidadeInicial.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // txtEntidadeFinal
            // 
            this.txtEntidadeFinal.Location = new System.Drawing.Point(465, 47);
            this.txtEntidadeFinal.Name = "txtEntidadeFinal";
            this.txtEntidadeFinal.Size = new System.Drawing.Size(90, 20);
            this.txtEntidadeFinal.TabIndex = 7;
            this.txtEntidadeFinal.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            // 
            // lblNota
            // 
            this.lblNota.Location = new System.Drawing.Point(10, 78);
            this.lblNota.Name = "lblNota";
            this.lblNota.Text = "Nota";
            // 
            // txtNotaInicial
            // 
            this.txtNotaInicial.Location = new System.Drawing.Point(90, 75);
            this.txtNotaInicial.Name = "txtNotaInicial";
            this.txtNotaInicial.Size = new System.Drawing.Size(100, 20);
            this.txtNotaInicial.TabIndex = 8;
            // 
            // txtNotaFinal
            // 
            this.txtNotaFinal.Location = new System.Drawing.Point(200, 75);
            this.txtNotaFinal.Name = "txtNotaFinal";
            this.txtNotaFinal.Size = new System.Drawing.Size(100, 20);
            this.txtNotaFinal.TabIndex = 9;
            // 
            // sbtnPesquisar
            // 
            this.sbtnPesquisar.Location = new System.Drawing.Point(700, 17);
            this.sbtnPesquisar.Name = "sbtnPesquisar";
            this.sbtnPesquisar.Size = new System.Drawing.Size(75, 25);
            this.sbtnPesquisar.TabIndex = 10;
            this.sbtnPesquisar.Text = "&Pesquisar";
            this.sbtnPesquisar.Click += new System.EventHandler(this.sbtnPesquisar_Click);
            // 
            // sbtnConsultaCompleta
            // 
            this.sbtnConsultaCompleta.Location = new System.Drawing.Point(565, 73);
            this.sbtnConsultaCompleta.Name = "sbtnConsultaCompleta";
            this.sbtnConsultaCompleta.Size = new System.Drawing.Size(105, 25);
            this.sbtnConsultaCompleta.TabIndex = 11;
            this.sbtnConsultaCompleta.Text = "Consulta completa";
            this.sbtnConsultaCompleta.Click += new System.EventHandler(this.sbtnConsultaCompleta_Click);
            // 
            // sbtnConsultaResumida
            // 
            this.sbtnConsultaResumida.Location = new System.Drawing.Point(675, 73);
            this.sbtnConsultaResumida.Name = "sbtnConsultaResumida";
            this.sbtnConsultaResumida.Size = new System.Drawing.Size(100, 25);
            this.sbtnConsultaResumida.TabIndex = 12;
            this.sbtnConsultaResumida.Text = "Consulta resumida";
            this.sbtnConsultaResumida.Click += new System.EventHandler(this.sbtnConsultaResumida_Click);
            // 
            // dgvNotas
            // 
            this.dgvNotas.Location = new System.Drawing.Point(10, 120);
            this.dgvNotas.Name = "dgvNotas";
            this.dgvNotas.Size = new System.Drawing.Size(785, 230);
            this.dgvNotas.TabIndex = 13;
            this.dgvNotas.ReadOnly = true;
            this.dgvNotas.AllowUserToAddRows = false;
            this.dgvNotas.MultiSelect = false;
            this.dgvNotas.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvNotas.SelectionChanged += new System.EventHandler(this.dgvNotas_SelectionChanged);
            // 
            // gbxCarta
            // 
            this.gbxCarta.Controls.Add(this.dgvCorrecoes);
            this.gbxCarta.Controls.Add(this.lblCorrecao);
            this.gbxCarta.Controls.Add(this.txtCorrecao);
            this.gbxCarta.Controls.Add(this.sbtnEnviar);
            this.gbxCarta.Location = new System.Drawing.Point(10, 355);
            this.gbxCarta.Name = "gbxCarta";
            this.gbxCarta.Size = new System.Drawing.Size(785, 220);
            this.gbxCarta.Text = "Carta de Correção";
            // 
            // dgvCorrecoes
            // 
            this.dgvCorrecoes.Location = new System.Drawing.Point(10, 20);
            this.dgvCorrecoes.Name = "dgvCorrecoes";
            this.dgvCorrecoes.Size = new System.Drawing.Size(380, 190);
            this.dgvCorrecoes.TabIndex = 14;
            this.dgvCorrecoes.ReadOnly = true;
            this.dgvCorrecoes.AllowUserToAddRows = false;
            // 
            // lblCorrecao
            // 
            this.lblCorrecao.Location = new System.Drawing.Point(400, 20);
            this.lblCorrecao.Name = "lblCorrecao";
            this.lblCorrecao.Text = "Correção";
            // 
            // txtCorrecao
            // 
            this.txtCorrecao.Location = new System.Drawing.Point(400, 38);
            this.txtCorrecao.Name = "txtCorrecao";
            this.txtCorrecao.Size = new System.Drawing.Size(375, 140);
            this.txtCorrecao.TabIndex = 15;
            this.txtCorrecao.Multiline = true;
            this.txtCorrecao.MaxLength = 1000;
            // 
            // sbtnEnviar
            // 
            this.sbtnEnviar.Location = new System.Drawing.Point(400, 185);
            this.sbtnEnviar.Name = "sbtnEnviar";
            this.sbtnEnviar.Size = new System.Drawing.Size(120, 27);
            this.sbtnEnviar.TabIndex = 16;
            this.sbtnEnviar.Text = "&Enviar CC-e";
            this.sbtnEnviar.Click += new System.EventHandler(this.sbtnEnviar_Click);
            // 
            // ucNotas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbxFiltros);
            this.Controls.Add(this.dgvNotas);
            this.Controls.Add(this.gbxCarta);
            this.Size = new System.Drawing.Size(800, 580);
            this.VisibleChanged += new System.EventHandler(this.ucNotas_VisibleChanged);
            this.Name = "ucNotas";
            this.gbxFiltros.ResumeLayout(false);
            this.gbxFiltros.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvNotas)).EndInit();
            this.gbxCarta.ResumeLayout(false);
            this.gbxCarta.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCorrecoes)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox gbxFiltros;
        private DevExpress.XtraEditors.LabelControl lblDataInicial;
        private System.Windows.Forms.DateTimePicker dtpInicial;
        private DevExpress.XtraEditors.LabelControl lblDataFinal;
        private System.Windows.Forms.DateTimePicker dtpFinal;
        private DevExpress.XtraEditors.LabelControl lblSituacao;
        private System.Windows.Forms.ComboBox cbxSituacao;
        private DevExpress.XtraEditors.LabelControl lblSerie;
        private System.Windows.Forms.ComboBox cbxSerie;
        private DevExpress.XtraEditors.LabelControl lblControle;
        private DevExpress.XtraEditors.TextEdit txtControleInicial;
        private DevExpress.XtraEditors.TextEdit txtControleFinal;
        private DevExpress.XtraEditors.LabelControl lblEntidade;
        private DevExpress.XtraEditors.TextEdit txtEntidadeInicial;
        private DevExpress.XtraEditors.TextEdit txtEntidadeFinal;
        private DevExpress.XtraEditors.LabelControl lblNota;
        private DevExpress.XtraEditors.TextEdit txtNotaInicial;
        private DevExpress.XtraEditors.TextEdit txtNotaFinal;
        private DevExpress.XtraEditors.SimpleButton sbtnPesquisar;
        private DevExpress.XtraEditors.SimpleButton sbtnConsultaCompleta;
        private DevExpress.XtraEditors.SimpleButton sbtnConsultaResumida;
        private System.Windows.Forms.DataGridView dgvNotas;
        private System.Windows.Forms.GroupBox gbxCarta;
        private System.Windows.Forms.DataGridView dgvCorrecoes;
        private DevExpress.XtraEditors.LabelControl lblCorrecao;
        private DevExpress.XtraEditors.TextEdit txtCorrecao;
        private DevExpress.XtraEditors.SimpleButton sbtnEnviar;
    }
}

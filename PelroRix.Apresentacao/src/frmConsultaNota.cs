/*
 * Shows the header data of one fiscal note and opens a state portal page for it in the embedded
 * browser. Load copies the note's values into the read-only fields, reads PortaisProducao.xml from
 * the application folder into a DataSet and looks up the entity for the configured company code.
 * PegarInformacoes then picks the table named after that entity's UF and reads the first
 * production and homologation rows. The configured environment and tipoConsulta together decide
 * which URL and labels are shown. Closing the form clears the clipboard.
 */
using PelroRix.Modelo;
using PelroRix.Repositorio;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using PelroRix.Servico;

namespace PelroRix.Apresentacao
{
    public partial class frmConsultaNota : DevExpress.XtraEditors.XtraForm 
    {
        /// <summary>
        /// Set only by the constructors; when null, Load shows a notice and closes the form before
        /// reading anything.
        /// </summary>
        NotasFiscais umaNota;
        Entidades umaEntidade;
        RepositorioEntidade repEnt;
        /// <summary>
        /// Filled by PegarInformacoes from the UF table; only the first row of each array is read.
        /// </summary>
        DataRow[] rowProducao, rowHomologacao;
        /// <summary>
        /// Columns 0, 1 and 2 of the first matching row, in that order: full URL, summary URL and
        /// comment. They hold empty strings when no row matches; the homo fields follow the same
        /// layout.
        /// </summary>
        string prodCompleta, prodResumida, prodComentario;
        string homoCompleta, homoResumida, homoComentario;
        /// <summary>
        /// Values other than 1 or 2 match no case in PegarInformacoes, so the labels and browser
        /// keep their designer state.
        /// </summary>
        int tipoConsulta;  //1 = Completa, 2 = Resumida

        public frmConsultaNota()
        {
            InitializeComponent();
            this.umaNota = null;
            // This constructor leaves umaNota null, so a form built with it always closes itself
            // on Load.
            this.tipoConsulta = 1;
            this.repEnt = new RepositorioEntidade();
        }

        public frmConsultaNota(NotasFiscais _nota, int _tpConsulta)
        {
            InitializeComponent();
            this.umaNota = _nota;
            this.tipoConsulta = _tpConsulta;
            this.repEnt = new RepositorioEntidade();
        }

        private void frmConsultaNota_Load(object sender, EventArgs e)
        {
            if(umaNota == null)
            {
                System.Windows.Forms.MessageBox.Show("Nenhuma nota enviada para consulta!", "Atenção!",
                                                     System.Windows.Forms.MessageBoxButtons.OK,
                                                     System.Windows.Forms.MessageBoxIcon.Information);
                this.Close();
                // Close does not end the handler, so this return keeps the code below from reading
                // a null note.
                return;
            }
            try
            {
                //-------Nota
                txtNumNF.Text = umaNota.NumeroNF.ToString();
                txtDtEmissao.Text = umaNota.DataEmissao.ToString();
                txtCodEntidade.Text = umaNota.CodEntidade;
                txtRazaoSocial.Text = umaNota.NomeEntidade.Trim();
                txtChaveAcesso.Text = umaNota.ChaveAcesso;
                txtValorTotal.Text = umaNota.ValorTotal.ToString();
                //-------Carregar Dataset
                DataSet ds = new DataSet();
                // A missing or malformed file makes ReadXml throw, which lands in the catch below
                // and only shows the message.
                string path = String.Format("{0}\\{1}", AppDomain.CurrentDomain.BaseDirectory, "PortaisProducao.xml");
                ds.ReadXml(path);
                //-------Obter informações da Entidade
                string codEmpr = String.Format("M{0:000000}",Configuracoes.configEmpresa.CodEmpresa);
                umaEntidade = repEnt.ObterEntidade(codEmpr);
                if (umaEntidade == null)
                {
                    // With no entity there is no UF to pick a portal table, so the form stays open
                    // with an empty browser and no message.
                    return;
                }
                if (ds.Tables.Count > 0)
                {
                    PegarInformacoes(ds);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(String.Format("Erro preparar Tela: {0}", ex.Message));
            }
        }

        private void sbtnFechar_Click(object sender, EventArgs e)
        {
            Clipboard.Clear();
            this.Close();
        }

        private void PegarInformacoes(DataSet ds)
        {
            // The DataSet table indexer returns null when no table carries this UF name, which is
            // handled just below.
            DataTable estado = ds.Tables[umaEntidade.UF];
            if (estado == null)
            {
                MessageBox.Show(String.Format("Portal não encontrado para a UF: {0}", umaEntidade.UF), "Atenção!",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Select returns an empty array when nothing matches, so the Length checks are what
            // pick the empty-string branch.
            rowProducao = estado.Select("Producao_Id = 0");
            rowHomologacao = estado.Select("Homologacao_Id = 0");
            if (rowProducao == null || rowProducao.Length == 0)
            {
                prodCompleta = String.Empty;
                prodResumida = String.Empty;
                prodComentario = String.Empty;
            }
            else
            {
                DataRow rowProd = rowProducao[0];
                prodCompleta = rowProd[0].ToString();
                prodResumida = rowProd[1].ToString();
                prodComentario = rowProd[2].ToString();
            }
            if (rowHomologacao == null || rowHomologacao.Length == 0)
            {
                homoCompleta = String.Empty;
                homoResumida = String.Empty;
                homoComentario = String.Empty;
            }
            else
            {
                DataRow rowHom = rowHomologacao[0];
                homoCompleta = rowHom[0].ToString();
                homoResumida = rowHom[1].ToString();
                homoComentario = rowHom[2].ToString();
            }
            // Any environment other than Produção takes the homologation branch.
            if (Configuracoes.configEmpresa.Ambiente == Empresas.TipoAmbiente.Produção)
            {
                switch (tipoConsulta)
                {
                    case 1:
                        //Consulta Completa
                        lblPagina.Text = "Página: " + prodCompleta;
                        lblObs.Text = prodComentario + " - Consulta Completa - Produção";
                        // If the chosen URL is empty, new Uri throws, and the exception reaches
                        // the catch in Load.
                        this.webBrowser1.Url = new Uri(prodCompleta);
                        break;

                    case 2:
                        //Consulta Simplificada
                        lblPagina.Text = prodResumida;
                        lblObs.Text = prodComentario + " - Consulta Resumida - Produção";
                        this.webBrowser1.Url = new Uri(prodResumida);
                        break;
                }
            }
            else
            {
                switch (tipoConsulta)
                {
                    case 1:
                        //Consulta Completa
                        lblPagina.Text = "Página: " + homoCompleta;
                        lblObs.Text = "Observações: " + homoComentario + " - Consulta Completa - Homologação";
                        this.webBrowser1.Url = new Uri(homoCompleta);
                        break;

                    case 2:
                        //Consulta Simplificada
                        lblPagina.Text = "Página: " + homoResumida;
                        lblObs.Text = "Observações: " + homoComentario + " - Consulta Resumida - Homologação";
                        this.webBrowser1.Url = new Uri(homoResumida);
                        break;
                }
             
            }
        }
    }
}

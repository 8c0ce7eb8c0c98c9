/*
 * Lists invoices filtered by date, situation, series and by control, entity and number ranges, and
 * manages correction letters for the selected row. Searching fills dgvNotas. Each selection change
 * builds a NotasFiscais from the current row, reloads that note's letters and pre-fills the text
 * box with the latest one. The consultation buttons open frmConsultaNota for the same note.
 * Sending goes through ServicoCartaCorrecao, then refreshes the letters. The series list depends
 * on the current company and reloads only when the panel becomes visible with a different company
 * than empresaCarregada.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using PelroRix.Modelo;
using PelroRix.Repositorio;
using PelroRix.Servico;

namespace PelroRix.Apresentacao.Controles
{
    public partial class ucNotas : UserControl
    {
        //Maior código de entidade que cabe em Entidades.Codigo: fim da faixa quando o campo fica vazio
        private const string EntidadeFinal = "ZZZZZZZZZZ";

        /// <summary>
        /// Company whose series are loaded in cbxSerie; 0 means none has been loaded yet.
        /// </summary>
        private int empresaCarregada = 0;

        public ucNotas()
        {
            InitializeComponent();
            // The selected index, not the text, is passed to ListarNotas, so this order is what
            // the search sends; index 2 starts the filter on "Todas".
            cbxSituacao.Items.AddRange(new object[] { "Não geradas", "Geradas", "Todas" });
            cbxSituacao.SelectedIndex = 2;
            // Default window is the last 30 days up to today.
            dtpInicial.Value = DateTime.Today.AddDays(-30);
            dtpFinal.Value = DateTime.Today;
        }

        //As séries são carregadas quando o painel aparece com outra empresa atual
        private void ucNotas_VisibleChanged(object sender, EventArgs e)
        {
            // Hidden panel, no company, or same company: nothing reloads, so toggling visibility
            // keeps the user's series choice.
            if (!Visible || Configuracoes.configEmpresa == null || Configuracoes.configEmpresa.CodEmpresa == empresaCarregada)
                return;
            // Recorded before querying, so a failed load is not retried until the company changes.
            empresaCarregada = Configuracoes.configEmpresa.CodEmpresa;
            try
            {
                RepositorioParCtrSerie repoSerie = new RepositorioParCtrSerie();
                cbxSerie.Items.Clear();
                // "TODAS" at index 0 is the no-filter choice; the search also sends it when
                // nothing is selected.
                cbxSerie.Items.Add("TODAS");
                List<string> series = repoSerie.ListarSeries(empresaCarregada);
                if (series != null) cbxSerie.Items.AddRange(series.ToArray());
                cbxSerie.SelectedIndex = 0;
                ParamControleSerie principal = repoSerie.PegarParametroPrincipal(empresaCarregada);
                // If the principal series is not among the listed items, the selection stays on
                // "TODAS".
                if (principal != null) cbxSerie.SelectedItem = principal.Serie;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        //Campo de faixa vazio: a faixa inteira
        private static int LerInteiro(TextBox campo, int padrao)
        {
            // Blank gives padrao; non-numeric text makes int.Parse throw, which the caller's catch
            // shows as an error. Example: blank start gives 0 and blank end gives int.MaxValue, so
            // the range covers everything.
            return campo.Text.Trim() == string.Empty ? padrao : int.Parse(campo.Text.Trim());
        }

        private void sbtnPesquisar_Click(object sender, EventArgs e)
        {
            try
            {
                // A blank end of each range widens it fully: control and number become
                // 0..int.MaxValue, and entity runs from the empty string to EntidadeFinal.
                DataTable dt = new RepositorioNotas().ListarNotas(dtpInicial.Value, dtpFinal.Value, cbxSituacao.SelectedIndex,
                    LerInteiro(txtControleInicial, 0), LerInteiro(txtControleFinal, int.MaxValue),
                    txtEntidadeInicial.Text.Trim(),
                    txtEntidadeFinal.Text.Trim() == string.Empty ? EntidadeFinal : txtEntidadeFinal.Text.Trim(),
                    LerInteiro(txtNotaInicial, 0), LerInteiro(txtNotaFinal, int.MaxValue),
                    cbxSerie.SelectedItem != null ? cbxSerie.SelectedItem.ToString() : "TODAS",
                    Configuracoes.configEmpresa.CodEmpresa);
                // Bound before the null check, so a null result also clears the previous list.
                dgvNotas.DataSource = dt;
                if (dt == null)
                    MessageBox.Show("Nenhuma nota encontrada!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private NotasFiscais NotaSelecionada()
        {
            // With no current row, for example an empty grid, this returns null, which callers
            // report as "select a note".
            if (dgvNotas.CurrentRow == null) return null;
            // Relies on the grid being bound to the DataTable from ListarNotas, so each row is a
            // DataRowView with these column names.
            DataRowView row = (DataRowView)dgvNotas.CurrentRow.DataBoundItem;
            NotasFiscais nota = new NotasFiscais();
            nota.TipoControle = Convert.ToInt32(row["TipoControle"]);
            nota.CodControle = Convert.ToInt32(row["CodControle"]);
            nota.NumeroNF = Convert.ToInt32(row["NumDocumento"]);
            nota.DataEmissao = Convert.ToDateTime(row["DataMovimento"]);
            nota.CodEntidade = row["CodEntidade"].ToString();
            nota.NomeEntidade = row["RazaoSocial"].ToString();
            nota.ChaveAcesso = row["ChaveAcessoNFe"].ToString();
            // Null total or attachment becomes 0; DBNull in the text columns becomes an empty
            // string, but in the numeric or date columns the conversion throws.
            nota.ValorTotal = row["ValorTotalNota"] != DBNull.Value ? Convert.ToDecimal(row["ValorTotalNota"]) : 0;
            nota.CodAnexo = row["CodAnexo"] != DBNull.Value ? Convert.ToInt32(row["CodAnexo"]) : 0;
            return nota;
        }

        private void AbreConsulta(int tipoConsulta)
        {
            NotasFiscais nota = NotaSelecionada();
            if (nota == null)
            {
                MessageBox.Show("Selecione uma nota!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The type comes from the buttons: 1 for the full consultation, 2 for the summary.
            new frmConsultaNota(nota, tipoConsulta).ShowDialog();
        }

        private void sbtnConsultaCompleta_Click(object sender, EventArgs e)
        {
            AbreConsulta(1);
        }

        private void sbtnConsultaResumida_Click(object sender, EventArgs e)
        {
            AbreConsulta(2);
        }

        private void dgvNotas_SelectionChanged(object sender, EventArgs e)
        {
            MostraCorrecoes();
        }

        //Cartas da nota selecionada; a nova parte do texto da última, que ela substitui
        private void MostraCorrecoes()
        {
            // Cleared first, so no selection or a failed load leaves nothing from the previous
            // note on screen.
            dgvCorrecoes.DataSource = null;
            txtCorrecao.Text = string.Empty;
            NotasFiscais nota = NotaSelecionada();
            if (nota == null) return;
            try
            {
                int empresa = Configuracoes.configEmpresa.CodEmpresa;
                RepositorioCartaCorrecaoEletronica repoCarta = new RepositorioCartaCorrecaoEletronica();
                dgvCorrecoes.DataSource = repoCarta.ListaCorrecoes(empresa, nota.TipoControle, nota.CodControle);
                // Only the sequence, date and correction text columns stay visible; names are
                // compared in upper case, so their casing doesn't matter.
                foreach (DataGridViewColumn coluna in dgvCorrecoes.Columns)
                    coluna.Visible = coluna.Name.ToUpper() == "SEQUENCIAEVENTO" || coluna.Name.ToUpper() == "DATAEVENTO" ||
                                     coluna.Name.ToUpper() == "CORRECAOEFETUADA";
                int ultimo = repoCarta.ObterUltimoEvento(empresa, nota.TipoControle, nota.CodControle);
                // An event number above 0 means at least one letter exists; its text is loaded so
                // the user can edit it into the next one.
                if (ultimo > 0)
                    txtCorrecao.Text = repoCarta.ObterCartaCorrecao(empresa, nota.TipoControle, nota.CodControle, ultimo).CorrecaoEfetuada;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void sbtnEnviar_Click(object sender, EventArgs e)
        {
            NotasFiscais nota = NotaSelecionada();
            if (nota == null)
            {
                MessageBox.Show("Selecione uma nota!", "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                ServicoCartaCorrecao servico = new ServicoCartaCorrecao();
                if (servico.EnviarCartaCorrecao(nota, txtCorrecao.Text.Trim()))
                {
                    //A linha guarda o anexo criado, para a próxima carta da mesma nota
                    ((DataRowView)dgvNotas.CurrentRow.DataBoundItem)["CodAnexo"] = nota.CodAnexo;
                    // The protocol, status and reason are read from the service after the call.
                    MessageBox.Show(string.Format("Carta de Correção registrada! Protocolo: {0}", servico.Protocolo), "PelroRix",
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                    MessageBox.Show(string.Format("Carta de Correção não registrada! {0} - {1}", servico.CodigoStatus, servico.Motivo),
                        "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Runs on both success and rejection, reloading the list and resetting txtCorrecao
                // to the latest stored letter.
                MostraCorrecoes();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}

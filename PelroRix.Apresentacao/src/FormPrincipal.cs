/*
 * Runs the main window: on load it shows the login dialog and, unless login reported that the
 * application should close, loads the company list from a stored filter, sets the current company,
 * fills the status strip and hosts two user controls in the right-hand panel, which the nav bar
 * links switch between. The update link checks for the updater executable in the application
 * folder. If it is missing, the link reads a remote folder listing, picks a zip by the version and
 * date found in the file names, downloads it to the temp folder and extracts it next to the
 * application. It then starts the updater with an XML argument. The status label tsbEmpresa also
 * carries progress text during this work and is restored afterwards.
 */
using System;
using System.IO;
using System.Net;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;

using PelroRix.Apresentacao.Controles;

using Ionic.Zip;

namespace PelroRix.Apresentacao
{
    public partial class FormPrincipal : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Stays null when reading the company list fails; otherwise it is passed to SetarEmpresa
        /// and used for the company name lookup.
        /// </summary>
        private PelroRix.Modelo.ListaEmpresas ListaEmp = null;
        /// <summary>
        /// Set to true only through ChecaStatus during login; when true, Load closes the form and
        /// FormClosing skips the confirmation. No shown code sets it back to false.
        /// </summary>
        private bool statusApp = false;
        private const string nomeAplicacao = "PelroRix";

        #region Variáveis

        /// <summary>
        /// Created with the form and added to Panel2 by CriaControles, which places this control at
        /// index 0 and ucNFe at index 1.
        /// </summary>
        ucConfiguracoes ucConfig = new ucConfiguracoes();
        ucNotas ucNFe = new ucNotas();

        /// <summary>
        /// Full path of the updater executable under the application base folder; its folder is the
        /// extraction target and the file itself is what AtualizarAplicacao starts.
        /// </summary>
        string ixviniaUpdate = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IXVINIAUpdate", "IXVINIAUpdate.exe");

        #endregion

        #region Construtores

        public FormPrincipal()
        {
            InitializeComponent();
        }

        private void FormPrincipal_Load(object sender, EventArgs e)
        {
            // The login dialog is modal, and ChecaStatus is subscribed only while it is open, so
            // statusApp is settled before the check below.
            FormLogin form = new FormLogin();
            bool erro = false;
            form.DevolveStatus += new FormLogin.FechaAplicacao(ChecaStatus);
            form.ShowDialog();
            form.DevolveStatus -= new FormLogin.FechaAplicacao(ChecaStatus);
            if (!statusApp)
            {
                try
                {
                    string xmlLista = string.Empty;
                    PelroRix.Repositorio.RepositorioFiltros repoFiltros = new PelroRix.Repositorio.RepositorioFiltros();
                    // Looks up the filter by program name; if none is found, xmlLista stays empty
                    // and that empty string is what ObterEmpresas receives.
                    PelroRix.Modelo.Filtros filtro = repoFiltros.ObterFiltro(PelroRix.Modelo.Configuracoes.NomePrograma, 0, 0);
                    if (filtro != null)
                        xmlLista = filtro.Registro;

                    ListaEmp = PelroRix.Modelo.Configuracoes.ObterEmpresas(xmlLista);
                }
                catch (Exception ex)
                {
                    // Any failure here leaves ListaEmp null, so the company block is skipped, and
                    // erro later disables the Carta link.
                    MessageBox.Show(ex.Message, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ListaEmp = null;
                    erro = true;
                }
                if (ListaEmp != null)
                {
                    PelroRix.Repositorio.RepositorioEmpresa repoEmpresa = new PelroRix.Repositorio.RepositorioEmpresa();
                    try
                    {
                        // A false result means no company could be set; the label is cleared and
                        // erro disables the Carta link.
                        bool eSetada = PelroRix.Modelo.Configuracoes.SetarEmpresa(ListaEmp, true);
                        if (!eSetada)
                        {
                            MessageBox.Show("Não foi possível setar a empresa!", "Atenção!",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            tsbEmpresa.Text = string.Empty;
                            erro = true;
                        }
                        else
                        {
                            // The name is stored in the shared Configuracoes so other screens can
                            // read it, and it is also shown in the status strip.
                            PelroRix.Modelo.Configuracoes.NomeEmpresa = repoEmpresa.ObterNomeDaEmpresa(ListaEmp.EmpresaAtual);
                            tsbEmpresa.Text = PelroRix.Modelo.Configuracoes.NomeEmpresa;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(string.Format("Erro ao Obter Empresa: {0}", ex.Message), "Atenção!",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        erro = true;
                    }

                }
                else
                    tsbEmpresa.Text = string.Empty;

                tsbData.Text = DateTime.Now.ToLongDateString();
                tsbHora.Text = DateTime.Now.ToLongTimeString();
                tsbVersao.Text = string.Format("Versão: {0} - Data: {1}", PelroRix.Modelo.Configuracoes.VersaoCCe,
                    PelroRix.Modelo.Configuracoes.DataAtual);

                // The configuration link starts disabled and is only reachable through the Ctrl+F7
                // toggle; the Carta link is enabled only if no step above set erro.
                navConfig.Enabled = false;
                navCarta.Enabled = !erro;

                // Starts the clock updates in timer1_Tick; the designer sets no Interval, so the
                // Timer default applies.
                timer1.Enabled = true;

                // The controls must be added before index 1 is shown; after everything is hidden,
                // the notes control becomes the start screen.
                CriaControles();
                OcultaControlesVisiveis();
                this.sccControles.Panel2.Controls[1].Show();
            }
            else
                this.Close();
        }

        /// <summary>
        /// The order of the adds fixes the indexes: 0 is ucConfig and 1 is ucNFe. Load, navCarta
        /// and navConfig show controls by these indexes, so inserting another control first would
        /// shift them.
        /// </summary>
        private void CriaControles()
        {
            this.sccControles.Panel2.Controls.Add(ucConfig);
            this.sccControles.Panel2.Controls[0].Hide();
            this.sccControles.Panel2.Controls[0].Dock = DockStyle.Fill;

            this.sccControles.Panel2.Controls.Add(ucNFe);
            this.sccControles.Panel2.Controls[1].Hide();
            this.sccControles.Panel2.Controls[1].Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Only a true report is stored, so a later false report never clears an earlier request to
        /// close.
        /// </summary>
        private void ChecaStatus(bool status)
        {
            if (status)
                this.statusApp = status;
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Ctrl+F7 toggles the configuration link; KeyPreview is on in the designer, so the form
        /// gets the key before the focused child control does.
        /// </summary>
        private void FormPrincipal_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode == Keys.F7)
                    this.navConfig.Enabled = !this.navConfig.Enabled;
            }
        }

        private void navCarta_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            OcultaControlesVisiveis();
            this.sccControles.Panel2.Controls[1].Show();
        }

        private void navConfig_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            OcultaControlesVisiveis();
            // Subscribes SetaPadrao to the configuration control's default-company event before
            // showing it; a new subscription is added on each click.
            this.ucConfig.DevolvePadrao += new ucConfiguracoes.RecuperaEmpresaPadrao(SetaPadrao);
            this.sccControles.Panel2.Controls[0].Show();
        }

        /// <summary>
        /// An id of 0 leaves the label and the Carta link unchanged; any other id looks up the
        /// company name and enables the Carta link, which may have been disabled at load.
        /// </summary>
        public void SetaPadrao(int idEmpresa)
        {
            if (idEmpresa != 0)
            {
                PelroRix.Repositorio.RepositorioEmpresa repoEmpresa = new PelroRix.Repositorio.RepositorioEmpresa();
                this.tsbEmpresa.Text = repoEmpresa.ObterNomeDaEmpresa(idEmpresa);
                this.navCarta.Enabled = true;
            }
        }

        private void navFechar_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only the time is refreshed; the date label is set once, at load.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            tsbHora.Text = DateTime.Now.ToLongTimeString();
        }

        /// <summary>
        /// Asks for confirmation unless login asked to close; answering No cancels the close,
        /// including one started by navFechar or by Load.
        /// </summary>
        private void FormPrincipal_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!statusApp)
            {
                if (MessageBox.Show("Deseja realmente encerrar a Aplicação?", "Fechar Sistema", MessageBoxButtons.YesNo, MessageBoxIcon.Question).Equals(DialogResult.No))
                    e.Cancel = true;
            }
        }

        private void FormPrincipal_Activated(object sender, EventArgs e)
        {
            // Records this form's Name in shared configuration each time the form is activated.
            PelroRix.Modelo.Configuracoes.FormAtivo = this.Name;
        }

        #endregion

        #region Métodos

        /// <summary>
        /// The foreach casts every control in Panel2 to UserControl; the two added controls are
        /// user controls, and only the visible ones are hidden.
        /// </summary>
        private void OcultaControlesVisiveis()
        {
            foreach (UserControl uc in this.sccControles.Panel2.Controls)
            {
                if (uc.Visible)
                    uc.Visible = false;
            }
        }

        /// <summary>
        /// The label text is saved because the download steps overwrite it, and it is restored at
        /// the end even after an error, since the catch does not rethrow. AtualizarAplicacao
        /// receives false when the updater had to be downloaded here and true when it already
        /// existed. If the download fails, nothing is started.
        /// </summary>
        private void navUpdate_LinkClicked(object sender, DevExpress.XtraNavBar.NavBarLinkEventArgs e)
        {
            bool ixviniaUpdateExiste = true;
            bool atualizarUpdate = true;
            string guardaEmpresa = tsbEmpresa.Text;

            try
            {
                if (!System.IO.File.Exists(ixviniaUpdate))
                {
                    ixviniaUpdateExiste = BaixarIXVINIAUpdate();
                    atualizarUpdate = false;
                    tsProgressBar.Visible = false;
                }

                if (ixviniaUpdateExiste)
                    AtualizarAplicacao(atualizarUpdate);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "ERRO", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            tsbEmpresa.Text = guardaEmpresa;
        }

        #region Update

        private bool BaixarIXVINIAUpdate()
        {

            // Refresh repaints the strip at once, because the whole download runs on the UI thread
            // and the label would not update otherwise.
            tsbEmpresa.Text = "Baixando IXVINIAUpdate... Aguarde...";
            toolMenu.Refresh();
            try
            {
                List<string> arquivos = ListarArquivos("IXVINIAUpdate");

                string arquivo = BuscarAtualizacao(arquivos);

                // An empty name means no listed line yielded a candidate, so the user is told and
                // false is returned.
                if (string.IsNullOrEmpty(arquivo))
                {
                    MessageBox.Show("Não foi encontrado nenhum arquivo do IXVINIAUpdate para baixar! Atualização não será realizada!",
                        "Atenção!", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
                else
                    return BaixarAtualizacaoIXVINIAUpdate(arquivo);
            }
            catch (Exception ex)
            {
                // The wrapped message is shown by navUpdate_LinkClicked, which catches it.
                throw new ApplicationException(string.Format("Erro ao obter lista de arquivos: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Keeps only lines containing both HREF and RSYSUPDATE, ignoring case, and sorts each file
        /// name into a kind by its underscore parts. COMPLETO is ranked by version and then by
        /// date, VERSAO by version only, and PACOTE by date only. The running maxima are shared
        /// across kinds. Example: A_V1.2_2021-03-04.zip is COMPLETO with version 12; a later
        /// A_V1.3.zip is VERSAO with version 13, which is greater than 12, so it becomes the
        /// result.
        /// </summary>
        private string BuscarAtualizacao(List<string> lista)
        {
            PelroRix.Modelo.TipoDeArquivo tipoArquivo;
            int versaoArquivo = 0;
            DateTime dataDoArquivo;
            DateTime maiorData = DateTime.MinValue;
            string nomeLimpo = string.Empty;
            int maiorVersao = 0;
            string dataDoArquivoString, versaoString;
            string nomeDoArquivo = string.Empty;

            try
            {
                foreach (string item in lista)
                {
                    if (!item.ToUpper().Contains("HREF"))
                        continue;
                    if (!item.ToUpper().Contains("RSYSUPDATE"))
                        continue;

                    nomeLimpo = ObterNomeArquivo(item);
                    tipoArquivo = ObterTipoArquivo(nomeLimpo);


                    if (tipoArquivo.Equals(PelroRix.Modelo.TipoDeArquivo.INVALIDO))
                        continue;

                    dataDoArquivoString = string.Empty;
                    versaoString = string.Empty;

                    if (tipoArquivo.Equals(PelroRix.Modelo.TipoDeArquivo.COMPLETO) || tipoArquivo.Equals(PelroRix.Modelo.TipoDeArquivo.VERSAO))
                        versaoArquivo = ObterVersaoArquivo(nomeLimpo, tipoArquivo, out versaoString);
                    else
                        versaoArquivo = 0;

                    // VERSAO files get MaxValue here, but their branch below never reads the date,
                    // so it does not affect the choice.
                    if (tipoArquivo.Equals(PelroRix.Modelo.TipoDeArquivo.COMPLETO) || tipoArquivo.Equals(PelroRix.Modelo.TipoDeArquivo.PACOTE))
                        dataDoArquivo = ObterDataArquivo(nomeLimpo, tipoArquivo, out dataDoArquivoString);
                    else
                        dataDoArquivo = DateTime.MaxValue;

                    // For a higher version this file wins outright; at an equal version, only a
                    // later date replaces the current pick.
                    if (tipoArquivo.Equals(PelroRix.Modelo.TipoDeArquivo.COMPLETO))
                    {
                        if (versaoArquivo > maiorVersao)
                        {
                            maiorVersao = versaoArquivo;
                            maiorData = dataDoArquivo;
                            nomeDoArquivo = nomeLimpo;
                        }
                        else
                        {
                            if (dataDoArquivo > maiorData && versaoArquivo == maiorVersao)
                            {
                                maiorVersao = versaoArquivo;
                                maiorData = dataDoArquivo;
                                nomeDoArquivo = nomeLimpo;
                            }
                        }
                    }

                    if (tipoArquivo.Equals(PelroRix.Modelo.TipoDeArquivo.VERSAO))
                    {
                        if (versaoArquivo > maiorVersao)
                        {
                            maiorVersao = versaoArquivo;
                            nomeDoArquivo = nomeLimpo;
                        }
                    }

                    // PACOTE files compete only on date, against maiorData, which a COMPLETO file
                    // may already have set.
                    if (tipoArquivo.Equals(PelroRix.Modelo.TipoDeArquivo.PACOTE))
                        if (dataDoArquivo > maiorData)
                        {
                            maiorData = dataDoArquivo;
                            nomeDoArquivo = nomeLimpo;
                        }
                }
                return nomeDoArquivo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the text between the first href=" and the next quote. Example: &lt;a
        /// href="A_V1.3.zip"&gt; gives A_V1.3.zip. The search for the closing quote leaves out the
        /// line's last character.
        /// </summary>
        private string ObterNomeArquivo(string item)
        {
            int indice = item.IndexOf("href=\"") + 6;//6 é o tamanho da palavra "href="" 
            int tamanho = item.Substring(indice, item.Length - 1 - indice).IndexOf("\"");
            return item.Substring(indice, tamanho);
        }

        /// <summary>
        /// Three underscore parts mean COMPLETO. With two parts, a second part starting with V in
        /// either case means VERSAO and anything else means PACOTE. Any other count means INVALIDO.
        /// </summary>
        private PelroRix.Modelo.TipoDeArquivo ObterTipoArquivo(string nomeLimpo)
        {
            string[] partesNomeArquivo = SepararNomeArquivo(nomeLimpo);
            if (partesNomeArquivo.Length == 3)
                return PelroRix.Modelo.TipoDeArquivo.COMPLETO;
            else if (partesNomeArquivo.Length == 2)
            {
                string marcadorTipoArquivo = partesNomeArquivo[1].Substring(0, 1).ToUpper();
                if (marcadorTipoArquivo == "V")
                    return PelroRix.Modelo.TipoDeArquivo.VERSAO;
                else
                    return PelroRix.Modelo.TipoDeArquivo.PACOTE;
            }
            else
                return PelroRix.Modelo.TipoDeArquivo.INVALIDO;
        }

        private string[] SepararNomeArquivo(string nomeLimpo)
        {
            return nomeLimpo.Split('_');
        }

        /// <summary>
        /// The version starts just after the first V of the second part. VERSAO stops at .zip,
        /// while COMPLETO takes the rest of the part. Dots are removed before parsing, so 1.10
        /// gives 110 and 1.9 gives 19. Text that does not parse gives 0, and _versao keeps the
        /// dotted form.
        /// </summary>
        private int ObterVersaoArquivo(string nomeLimpo, PelroRix.Modelo.TipoDeArquivo tipoArquivo, out string _versao)
        {
            string[] partesNomeArquivo = SepararNomeArquivo(nomeLimpo);
            int retorno = 0;
            string versao = string.Empty;
            string copiaPartesVersao = partesNomeArquivo[1].ToUpper();
            int inicioIndex = copiaPartesVersao.IndexOf('V') + 1; //+1 para recuperar o primeiro caracter da versão;
            if (tipoArquivo.Equals(PelroRix.Modelo.TipoDeArquivo.VERSAO))
            {
                int fimIndex = partesNomeArquivo[1].IndexOf(".zip");
                _versao = partesNomeArquivo[1].Substring(inicioIndex, fimIndex - inicioIndex);
                versao = partesNomeArquivo[1].Substring(inicioIndex, fimIndex - inicioIndex).Replace(".", "");
            }
            else
            {
                int tamanhoVersao = partesNomeArquivo[1].Length - inicioIndex;
                string restoVersao = partesNomeArquivo[1].Substring(inicioIndex, tamanhoVersao);
                _versao = restoVersao;
                versao = restoVersao.Replace(".", "");
            }
            retorno = 0;
            int.TryParse(versao, out retorno);
            return retorno;
        }

        /// <summary>
        /// Parses the first ten characters of the third part for COMPLETO and of the second part
        /// for PACOTE, using the current culture. A date that does not parse becomes MaxValue,
        /// which wins any later date comparison.
        /// </summary>
        private DateTime ObterDataArquivo(string nomeLimpo, PelroRix.Modelo.TipoDeArquivo tipoArquivo, out string _data)
        {
            string[] partesNomeArquivo = SepararNomeArquivo(nomeLimpo);
            string data = string.Empty;
            if (tipoArquivo.Equals(PelroRix.Modelo.TipoDeArquivo.COMPLETO))
                data = partesNomeArquivo[2].Substring(0, 10);
            else
                data = partesNomeArquivo[1].Substring(0, 10);

            DateTime dataArquivo;
            if (!DateTime.TryParse(data, out dataArquivo))
                dataArquivo = DateTime.MaxValue;

            _data = dataArquivo.ToShortDateString();

            return dataArquivo;
        }

        /// <summary>
        /// Downloads the chosen file into the temp folder under the same name, then returns
        /// whatever the extraction returns. Errors are shown and turned into false, and the client
        /// is disposed in every case.
        /// </summary>
        private bool BaixarAtualizacaoIXVINIAUpdate(string arquivo)
        {
            WebClient clienteWeb = new WebClient();
            try
            {
                tsbEmpresa.Text = "Aguarde... Acessando FTP...";
                toolMenu.Refresh();

                string urlCompleta = string.Format("http://updates.example/IXVINIAUpdate/{0}", arquivo);
                // GetTempPath ends with a directory separator, so plain concatenation forms a
                // valid file path.
                string arquivoDestino = string.Format("{0}{1}", Path.GetTempPath(), arquivo);

                clienteWeb.DownloadProgressChanged += new DownloadProgressChangedEventHandler(cliente_DownloadProgressChanged);
                clienteWeb.DownloadFileCompleted += new System.ComponentModel.AsyncCompletedEventHandler(cliente_DownloadFileCompleted);

                tsProgressBar.Visible = true;

                clienteWeb.DownloadFile(urlCompleta, arquivoDestino);

                return DescompactarArquivo(arquivoDestino);
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Erro ao baixar IXVINIAUpdate: {0}", ex.Message));
                return false;
            }
            finally
            {
                clienteWeb.Dispose();
            }
        }

        private void cliente_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            tsProgressBar.Value = 100;
            tsProgressBar.Visible = false;
        }

        private void cliente_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            tsProgressBar.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Sends a GET request for the folder URL and splits the whole response body on CR and LF
        /// characters, dropping empty entries, so each element is one line of the returned page.
        /// Any failure is rethrown as ApplicationException with the original message.
        /// </summary>
        private List<string> ListarArquivos(string pastaOrigem)
        {
            List<string> lista = new List<string>();
            try
            {
                HttpWebRequest requisicao = (HttpWebRequest)WebRequest.Create("http://updates.example/" + pastaOrigem); //Criar uma requisição ao endereço do servidor
                requisicao.KeepAlive = true; //True = Mantém a conexão aberta // false = fecha a conexão depois do comando execultado

                #region Execultar o comando para listar
                using (HttpWebResponse resposta = (HttpWebResponse)requisicao.GetResponse()) //Pega a resposta do servidor.
                {
                    StreamReader leitura;
                    using (Stream streamResposta = resposta.GetResponseStream()) //Cria o stream de resposta
                    {
                        using (leitura = new StreamReader(streamResposta)) // Cria um lemitor para ler o stream criado acima.
                        {
                            lista = leitura.ReadToEnd().Split(System.Environment.NewLine.ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries).ToList();
                        }
                    }
                }
                #endregion
                return lista;
            }
            catch (Exception ex)
            {
                throw new ApplicationException(string.Format("Erro ao listar arquivos: {0}", ex.Message));
            }
        }

        private bool DescompactarArquivo(string arquivoDestino)
        {
            try
            {
                tsbEmpresa.Text = "Descompactando IxviniaUpdate...";
                toolMenu.Refresh();

                // Extracts into the folder of ixviniaUpdate, creating it if needed; files already
                // there are overwritten without asking.
                string pastaDestino = Path.GetDirectoryName(ixviniaUpdate);

                if (!System.IO.Directory.Exists(pastaDestino))
                    System.IO.Directory.CreateDirectory(pastaDestino);

                using (ZipFile z = new ZipFile(arquivoDestino))
                    z.ExtractAll(pastaDestino, ExtractExistingFileAction.OverwriteSilently);
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Erro ao descompactar IXVINIAUpdate: {0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Builds the updater parameters and starts the updater without waiting for it. Instalacao
        /// is the base folder without a trailing separator. VersaoBase is VersaoCCe up to its last
        /// dot, so 2.1.5 gives 2.1. The generated XML is passed as the command-line argument.
        /// </summary>
        private void AtualizarAplicacao(bool atualizar_update)
        {
            PelroRix.Modelo.ParametrosXml parametrosUpdate = new PelroRix.Modelo.ParametrosXml();
            parametrosUpdate.Aplicacao = FormPrincipal.nomeAplicacao;
            parametrosUpdate.Instalacao = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
            parametrosUpdate.Versao = PelroRix.Modelo.Configuracoes.VersaoCCe;
            parametrosUpdate.Data = PelroRix.Modelo.Configuracoes.DataAtual;
            parametrosUpdate.Download = Path.GetTempPath();
            parametrosUpdate.Origem = FormPrincipal.nomeAplicacao;
            parametrosUpdate.Update = atualizar_update;
            parametrosUpdate.VersaoBase = PelroRix.Modelo.Configuracoes.VersaoCCe.Substring(0, PelroRix.Modelo.Configuracoes.VersaoCCe.LastIndexOf('.'));

            System.Diagnostics.Process.Start(ixviniaUpdate, parametrosUpdate.GerarXml());
        }
        #endregion
        #endregion
    }
}

/*
 * Tests for the main window that call its private handlers and read its private fields through
 * reflection, then check what the calls changed. The Ctrl+F7 test and the default-company test use
 * the connection opened by Ambiente.Conectar. The update test changes the process-wide current
 * directory. It also polls for a file that the update handler produces in the program folder. The
 * selection test feeds BuscarAtualizacao lists of anchor tags and checks which file name it picks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PelroRix.Apresentacao;
using Xunit;

namespace PelroRix.Tests
{
    public class PrincipalTestes
    {
        /// <summary>
        /// Looks up a non-public instance method by name and invokes it on the form; a misspelled
        /// name makes GetMethod return null, so the call throws instead of silently doing nothing.
        /// </summary>
        private static object Chamar(FormPrincipal form, string metodo, params object[] args)
        {
            return typeof(FormPrincipal).GetMethod(metodo, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>
        /// Reads a non-public instance field by name and casts it to T; asking for the wrong type
        /// throws InvalidCastException.
        /// </summary>
        private static T Campo<T>(FormPrincipal form, string nome)
        {
            return (T)typeof(FormPrincipal).GetField(nome, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void Ctrl_F7_libera_Configuracoes_e_a_empresa_padrao_vai_para_a_barra()
        {
            Ambiente.Conectar();
            FormPrincipal form = new FormPrincipal();
            DevExpress.XtraNavBar.NavBarItem navConfig = Campo<DevExpress.XtraNavBar.NavBarItem>(form, "navConfig");
            // The item is disabled first so the assertion proves the Ctrl+F7 handler enabled it,
            // rather than it starting enabled.
            navConfig.Enabled = false;
            // Handler arguments follow the (sender, e) event shape: a null sender and the Control
            // and F7 flags combined into one key value.
            Chamar(form, "FormPrincipal_KeyDown", null, new KeyEventArgs(Keys.Control | Keys.F7));
            Assert.True(navConfig.Enabled);

            // navCarta is disabled before SetaPadrao so the test shows that choosing company 1
            // turns it back on as well as filling the status label.
            Campo<DevExpress.XtraNavBar.NavBarItem>(form, "navCarta").Enabled = false;
            form.SetaPadrao(1);
            Assert.Equal("PelroRix Demonstração Ltda", Campo<ToolStripLabel>(form, "tsbEmpresa").Text);
            Assert.True(Campo<DevExpress.XtraNavBar.NavBarItem>(form, "navCarta").Enabled);
        }

        [Fact]
        public void Baixar_atualizacao_inicia_o_atualizador_e_depois_usa_o_que_ja_esta_la()
        {
            // A GUID in the "N" format (32 hex digits, no hyphens) gives each run its own folder;
            // making it the current directory shows the updater does not depend on where the
            // process is running.
            string pasta = Path.Combine(Path.GetTempPath(), "pelrorix-atualizacao-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(pasta);
            Environment.CurrentDirectory = pasta;
            string zip = Path.Combine(Path.GetTempPath(), "RSYSUpdate_V1.0.6.zip");
            //O atualizador vai para a pasta do programa, não para a pasta atual
            string parametros = Path.Combine(Ambiente.Pasta, "IXVINIAUpdate", "parametros.txt");
            // Removing any leftover updater folder and zip makes the first click start from
            // nothing, so it must download the package.
            if (Directory.Exists(Path.GetDirectoryName(parametros))) Directory.Delete(Path.GetDirectoryName(parametros), true);
            File.Delete(zip);
            FormPrincipal form = new FormPrincipal();

            // Dialogos.Durante returns the messages shown while the action runs; an empty list
            // means the click raised no dialog.
            Assert.Empty(Dialogos.Durante(() => Chamar(form, "navUpdate_LinkClicked", null, null)));
            // Polls up to 100 times at 100 ms, about 10 seconds, because the parameters file
            // appears after the handler returns; the loop stops as soon as the file exists.
            for (int i = 0; i < 100 && !File.Exists(parametros); i++) Thread.Sleep(100);
            string texto = File.ReadAllText(parametros).Trim();
            Assert.StartsWith("<ParametrosXml Aplicacao='PelroRix'", texto);
            Assert.Contains("Versao='1.0.0'", texto);
            Assert.Contains("VersaoBase='1.0'", texto);
            // The expected Instalacao value is the program folder with any trailing slash removed.
            Assert.Contains("Instalacao='" + Ambiente.Pasta.TrimEnd('/') + "'", texto);
            Assert.True(File.Exists(zip));

            // Second round: parameters and zip are deleted but the updater folder stays, so the
            // handler rewrites the parameters without downloading again, which the absent zip
            // confirms.
            File.Delete(parametros);
            File.Delete(zip);
            Chamar(form, "navUpdate_LinkClicked", null, null);
            for (int i = 0; i < 100 && !File.Exists(parametros); i++) Thread.Sleep(100);
            Assert.True(File.Exists(parametros));
            Assert.False(File.Exists(zip));
        }

        [Fact]
        public void BuscarAtualizacao_escolhe_pela_versao_e_pela_data_e_ignora_nomes_invalidos()
        {
            FormPrincipal form = new FormPrincipal();
            // Each name is wrapped in an anchor whose href and text are both the name, building
            // the list of anchor strings that BuscarAtualizacao receives.
            Func<string[], string> buscar = nomes => (string)Chamar(form, "BuscarAtualizacao",
                nomes.Select(n => string.Format("<a href=\"{0}\">{0}</a>", n)).ToList());

            // Version is compared before date: among equal versions 1.0.5 the later date wins, and
            // 1.0.4 loses even though its date is later.
            Assert.Equal("RSYSUpdate_V1.0.5_2026-12-01.zip", buscar(new[] {
                "RSYSUpdate_V1.0.5_2026-11-20.zip", "RSYSUpdate_V1.0.5_2026-12-01.zip", "RSYSUpdate_V1.0.4_2026-12-31.zip" }));
            // A higher version with no date beats a lower version that has one.
            Assert.Equal("RSYSUpdate_V1.0.6.zip", buscar(new[] { "RSYSUpdate_V1.0.5_2026-11-20.zip", "RSYSUpdate_V1.0.6.zip" }));
            // With no version in either name, the date alone decides.
            Assert.Equal("RSYSUpdate_2026-12-01.zip", buscar(new[] { "RSYSUpdate_2026-11-01.zip", "RSYSUpdate_2026-12-01.zip" }));
            // Names with another prefix or with parts that do not parse are skipped, leaving an
            // empty string.
            Assert.Equal(string.Empty, buscar(new[] { "Outro_V1.0.9.zip", "RSYSUpdate_a_b_c.zip" }));
            // A bare name without the anchor markup is not recognised either, so the result is
            // empty.
            Assert.Equal(string.Empty, (string)Chamar(form, "BuscarAtualizacao", new List<string> { "RSYSUpdate_V1.0.9.zip" }));
        }
    }
}

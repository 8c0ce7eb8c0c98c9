using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PelroRix.Modelo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelroRix.Tests
{
    /// <summary>
    /// Liga os testes ao banco de demonstração como o login faz: ConfigGeral.Xml aponta para
    /// run/Conexoes.mdb (feito por stubs/preparar.sh) e a conexão "Base Demonstração" fica atual.
    /// </summary>
    public static class Ambiente
    {
        public static readonly string Raiz = AcharRaiz();
        public static readonly string Pasta = AppDomain.CurrentDomain.BaseDirectory;

        private static string AcharRaiz()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "PelroRix.slnx"))) dir = dir.Parent;
            return dir.FullName;
        }

        public static void Conectar()
        {
            //O runner cria o domínio sem a barra final que o programa tem em BaseDirectory
            if (!AppDomain.CurrentDomain.BaseDirectory.EndsWith("/"))
            {
                AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy",
                    BindingFlags.NonPublic | BindingFlags.Instance).GetValue(AppDomain.CurrentDomain);
                setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory + "/";
            }
            ConfigGeral cfg = new ConfigGeral();
            cfg.CaminhoMDB = Path.Combine(Raiz, "run", "Conexoes.mdb");
            Configuracoes.SalvarConfigGeral(cfg);
            Configuracoes.CaminhoMDB = cfg.CaminhoMDB;
            Configuracoes.ObterConexoes();
            Configuracoes.SetarConexao(Configuracoes.ListaConexoes[0]);
        }

        public static T Controle<T>(Control pai, string nome) where T : Control
        {
            return (T)pai.Controls.Find(nome, true)[0];
        }

        public static void Disparar(Control controle, string evento)
        {
            typeof(Control).GetMethod("On" + evento, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(controle, new object[] { EventArgs.Empty });
        }
    }

    /// <summary>
    /// Fecha as caixas de mensagem que a tela abre durante a ação e guarda os textos delas, para que
    /// nenhum teste fique preso num diálogo modal.
    /// </summary>
    public static class Dialogos
    {
        public static List<string> Durante(Action acao)
        {
            List<string> textos = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    FieldInfo campo = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (campo == null) continue;
                    textos.Add((string)campo.GetValue(f));
                    f.Close();
                }
            };
            timer.Start();
            try { acao(); }
            finally { timer.Stop(); timer.Dispose(); }
            return textos;
        }
    }
}

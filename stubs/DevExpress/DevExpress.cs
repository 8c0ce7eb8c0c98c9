// Stand-in dos controles DevExpress usados pelas telas do PelroRix (DevExpress não é servido por
// nenhum registro de pacotes). São subclasses finas dos controles do Windows Forms, com apenas os
// membros que os designers e as telas chamam: mostram-se, fazem layout e disparam seus eventos.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// The enum values are only stored in this stub; the only one any code here acts on is Far, in
    /// RepositoryItemTextEdit.EndInit.
    /// </summary>
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum FormatType { None, Numeric, DateTime, Custom }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseImage { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceObject
    {
        private readonly AppearanceOptions options = new AppearanceOptions();
        private readonly TextOptions textOptions = new TextOptions();
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public Color ForeColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get { return options; } }
        public TextOptions TextOptions { get { return textOptions; } }

        // Aplica ao controle as cores e a fonte informadas
        internal void Aplicar(Control controle)
        {
            if (!BackColor.IsEmpty) controle.BackColor = BackColor;
            if (!ForeColor.IsEmpty) controle.ForeColor = ForeColor;
            if (Font != null) controle.Font = Font;
        }
    }

    public class FormatInfo
    {
        public string FormatString { get; set; }
        public FormatType FormatType { get; set; }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Numeric, DateTime, RegEx }

    public class MaskProperties
    {
        /// <summary>
        /// The mask type is only stored in this stub and no typed input is restricted, whereas a
        /// DevExpress mask limits what the editor accepts.
        /// </summary>
        public MaskType MaskType { get; set; }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Mask;

    public class RepositoryItemTextEdit : ISupportInitialize
    {
        private readonly TextBox dono;
        private readonly AppearanceObject appearance = new AppearanceObject();
        private readonly FormatInfo displayFormat = new FormatInfo();
        private readonly MaskProperties mask = new MaskProperties();

        public RepositoryItemTextEdit(TextBox _dono) { dono = _dono; }

        public AppearanceObject Appearance { get { return appearance; } }
        /// <summary>
        /// DisplayFormat is stored but never used to format the shown text in this stub, unlike
        /// DevExpress, which formats the displayed value with it.
        /// </summary>
        public FormatInfo DisplayFormat { get { return displayFormat; } }
        public MaskProperties Mask { get { return mask; } }

        public bool ReadOnly
        {
            get { return dono.ReadOnly; }
            set { dono.ReadOnly = value; }
        }

        public void BeginInit() { }

        public void EndInit()
        {
            // A Center alignment leaves the text left-aligned in this stub, unlike DevExpress,
            // which centers it; only Far changes the TextBox.
            if (appearance.Options.UseTextOptions && appearance.TextOptions.HAlignment == HorzAlignment.Far)
                dono.TextAlign = HorizontalAlignment.Right;
        }
    }
}

namespace DevExpress.XtraEditors
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;

    public class XtraForm : Form
    {
        private readonly AppearanceObject appearance = new AppearanceObject();
        public AppearanceObject Appearance { get { return appearance; } }

        protected override void OnLoad(EventArgs e)
        {
            appearance.Aplicar(this);
            base.OnLoad(e);
        }
    }

    public class LabelControl : Label
    {
        private readonly AppearanceObject appearance = new AppearanceObject();
        public AppearanceObject Appearance { get { return appearance; } }

        public LabelControl()
        {
            AutoSize = true;
            UseMnemonic = false;
        }

        protected override void OnCreateControl()
        {
            appearance.Aplicar(this);
            base.OnCreateControl();
        }
    }

    public class TextEdit : TextBox
    {
        private readonly RepositoryItemTextEdit properties;
        public TextEdit() { properties = new RepositoryItemTextEdit(this); }
        public RepositoryItemTextEdit Properties { get { return properties; } }
    }

    public class SimpleButton : Button
    {
    }

    public class SplitGroupPanel : Panel
    {
        private readonly AppearanceObject appearanceCaption = new AppearanceObject();
        public AppearanceObject AppearanceCaption { get { return appearanceCaption; } }
        public new BorderStyles BorderStyle { get; set; }
    }

    /// <summary>
    /// Dois painéis lado a lado: Panel1 à esquerda com a largura SplitterPosition, Panel2 no resto.
    /// </summary>
    public class SplitContainerControl : Panel, ISupportInitialize
    {
        private readonly SplitGroupPanel panel1 = new SplitGroupPanel();
        private readonly SplitGroupPanel panel2 = new SplitGroupPanel();

        /// <summary>
        /// No splitter bar is created, so the user cannot drag the division as in DevExpress; only
        /// setting SplitterPosition moves it.
        /// </summary>
        public SplitContainerControl()
        {
            panel2.Dock = DockStyle.Fill;
            panel1.Dock = DockStyle.Left;
            Controls.Add(panel2);
            Controls.Add(panel1);
        }

        public SplitGroupPanel Panel1 { get { return panel1; } }
        public SplitGroupPanel Panel2 { get { return panel2; } }
        public new BorderStyles BorderStyle { get; set; }

        public int SplitterPosition
        {
            get { return panel1.Width; }
            set { panel1.Width = value; }
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraNavBar
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;

    public enum NavBarGroupStyle { Default, SmallIconsText, LargeIconsText }

    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; private set; }
    }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavBarItem : Component
    {
        private bool enabled = true;
        private readonly AppearanceObject appearancePressed = new AppearanceObject();
        internal readonly List<Button> Botoes = new List<Button>();

        public string Caption { get; set; }
        public string Name { get; set; }
        public string Hint { get; set; }
        public Image LargeImage { get; set; }
        public AppearanceObject AppearancePressed { get { return appearancePressed; } }
        public event NavBarLinkEventHandler LinkClicked;

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                foreach (Button b in Botoes) b.Enabled = value;
            }
        }

        // Um item desabilitado não dispara LinkClicked
        internal void Clicar(NavBarItemLink link)
        {
            if (enabled && LinkClicked != null) LinkClicked(this, new NavBarLinkEventArgs(link));
        }
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item) { Item = item; }
        public NavBarItem Item { get; private set; }
    }

    public class NavBarGroup : Component
    {
        private readonly List<NavBarItemLink> itemLinks = new List<NavBarItemLink>();
        private readonly AppearanceObject[] aparencias = { new AppearanceObject(), new AppearanceObject(), new AppearanceObject(), new AppearanceObject() };

        public string Caption { get; set; }
        public string Name { get; set; }
        public bool Expanded { get; set; }
        public NavBarGroupStyle GroupStyle { get; set; }
        public List<NavBarItemLink> ItemLinks { get { return itemLinks; } }
        public AppearanceObject Appearance { get { return aparencias[0]; } }
        public AppearanceObject AppearanceBackground { get { return aparencias[1]; } }
        public AppearanceObject AppearanceHotTracked { get { return aparencias[2]; } }
        public AppearanceObject AppearancePressed { get { return aparencias[3]; } }
    }

    public class OptionsNavPane
    {
        public int ExpandedWidth { get; set; }
    }

    /// <summary>
    /// Mostra, de cima para baixo, o título de cada grupo e um botão para cada link de item.
    /// </summary>
    public class NavBarControl : Panel, ISupportInitialize
    {
        private readonly List<NavBarGroup> groups = new List<NavBarGroup>();
        private readonly List<NavBarItem> items = new List<NavBarItem>();
        private readonly OptionsNavPane optionsNavPane = new OptionsNavPane();

        public List<NavBarGroup> Groups { get { return groups; } }
        public List<NavBarItem> Items { get { return items; } }
        public OptionsNavPane OptionsNavPane { get { return optionsNavPane; } }
        public NavBarGroup ActiveGroup { get; set; }
        public object ContentButtonHint { get; set; }
        public new BorderStyles BorderStyle { get; set; }

        public void BeginInit() { }

        public void EndInit()
        {
            // The layout is built once here, from the groups, links and width present at this
            // moment; anything added or resized after EndInit is not shown, unlike DevExpress,
            // which redraws on change.
            Controls.Clear();
            int y = 0;
            foreach (NavBarGroup grupo in groups)
            {
                Label titulo = new Label();
                titulo.Text = grupo.Caption;
                titulo.Font = new Font(Font, FontStyle.Bold);
                titulo.BackColor = grupo.Appearance.BackColor.IsEmpty ? Color.Gainsboro : grupo.Appearance.BackColor;
                titulo.TextAlign = ContentAlignment.MiddleLeft;
                titulo.SetBounds(0, y, Width, 22);
                Controls.Add(titulo);
                y += 24;
                foreach (NavBarItemLink link in grupo.ItemLinks)
                {
                    NavBarItemLink umLink = link;
                    Button botao = new Button();
                    botao.Text = link.Item.Caption;
                    botao.Image = link.Item.LargeImage;
                    botao.TextImageRelation = TextImageRelation.ImageAboveText;
                    botao.FlatStyle = FlatStyle.Flat;
                    botao.Enabled = link.Item.Enabled;
                    botao.SetBounds(4, y, Width - 8, 64);
                    botao.Click += delegate { umLink.Item.Clicar(umLink); };
                    link.Item.Botoes.Add(botao);
                    Controls.Add(botao);
                    y += 68;
                }
                y += 6;
            }
        }
    }
}

using System.Windows.Forms;

namespace PelroRix.Apresentacao.Controles
{
    public partial class ucConfiguracoes : UserControl
    {
        public delegate void RecuperaEmpresaPadrao(int idEmpresa);
        public event RecuperaEmpresaPadrao DevolvePadrao;
    }
}

using System.Windows.Forms;

namespace PelroRix.Apresentacao.Controles
{
    public partial class ucNotas : UserControl
    {
    }
}

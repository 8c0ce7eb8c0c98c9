using System.Drawing;

namespace PelroRix.Apresentacao.Properties
{
    /// <summary>
    /// Imagens do menu: a arte original não veio com o projeto, então cada uma é um espaço em branco
    /// do mesmo tamanho.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap document_edit1 { get { return new Bitmap(32, 32); } }
        internal static Bitmap gear_preferences { get { return new Bitmap(32, 32); } }
        internal static Bitmap gear_refresh { get { return new Bitmap(32, 32); } }
        internal static Bitmap door2 { get { return new Bitmap(32, 32); } }
    }
}

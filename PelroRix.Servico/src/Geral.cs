/*
 * Builds one SecurityProtocolType value that allows TLS 1.0, 1.1 and 1.2 together.
 */
using PelroRix.Repositorio;
using System.Net;

namespace PelroRix.Servico
{
    public class Geral
    {
        public static SecurityProtocolType DefinirProtocoloSeguranca()
        {
            // The enum is a flags type, so OR joins all three versions into one value.
            return SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
        }
    }
}

using PelroRix.Repositorio;
using System.Net;

namespace PelroRix.Servico
{
    public class Geral
    {
        public static SecurityProtocolType DefinirProtocoloSeguranca()
        {
            SecurityProtocolType securityProtocolType = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
            
            return securityProtocolType;
        }
    }
}

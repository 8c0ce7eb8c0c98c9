// Stand-in do servidor de atualizações http://updates.example/. Escuta em 127.0.0.1 e o programa o
// alcança como proxy HTTP (http_proxy), sem mudar o endereço do código. /IXVINIAUpdate lista os
// arquivos da pasta, uma linha por arquivo no formato href que FormPrincipal lê; /IXVINIAUpdate/<nome>
// devolve o arquivo.  Uso: mono ServidorAtualizacao.exe <porta> <pasta>
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

class Servidor
{
    static void Main(string[] args)
    {
        TcpListener servidor = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
        servidor.Start();
        while (true)
        {
            using (TcpClient cliente = servidor.AcceptTcpClient())
            {
                try { Atender(cliente.GetStream(), args[1]); }
                catch (Exception ex) { Console.Error.WriteLine(ex.Message); }
            }
        }
    }

    static void Atender(NetworkStream stream, string pasta)
    {
        StreamReader leitor = new StreamReader(stream, Encoding.ASCII);
        string[] pedido = leitor.ReadLine().Split(' ');
        while (!string.IsNullOrEmpty(leitor.ReadLine())) { }

        // Como proxy o pedido traz o endereço inteiro; direto, só o caminho
        string caminho = Uri.UnescapeDataString(pedido[1].StartsWith("http") ? new Uri(pedido[1]).AbsolutePath : pedido[1]).Trim('/');
        Console.WriteLine("{0} {1}", pedido[0], caminho);
        byte[] corpo;
        string status = "200 OK";
        if (caminho == "IXVINIAUpdate")
            corpo = Encoding.UTF8.GetBytes(string.Join("\n", Directory.GetFiles(pasta).Select(Path.GetFileName).OrderBy(n => n)
                .Select(n => string.Format("<a href=\"{0}\">{0}</a>", n))) + "\n");
        else if (caminho.StartsWith("IXVINIAUpdate/") && File.Exists(Path.Combine(pasta, Path.GetFileName(caminho))))
            corpo = File.ReadAllBytes(Path.Combine(pasta, Path.GetFileName(caminho)));
        else
        {
            status = "404 Not Found";
            corpo = Encoding.UTF8.GetBytes("Not Found");
        }
        byte[] cabecalho = Encoding.ASCII.GetBytes(string.Format(
            "HTTP/1.1 {0}\r\nContent-Length: {1}\r\nContent-Type: application/octet-stream\r\nConnection: close\r\n\r\n", status, corpo.Length));
        stream.Write(cabecalho, 0, cabecalho.Length);
        stream.Write(corpo, 0, corpo.Length);
    }
}

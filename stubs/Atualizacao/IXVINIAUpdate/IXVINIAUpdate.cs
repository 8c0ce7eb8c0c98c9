// Stand-in do atualizador IXVINIAUpdate.exe: grava em parametros.txt, ao lado de si, os parâmetros
// com que foi iniciado (o elemento ParametrosXml que o PelroRix passa) e termina.
using System;
using System.IO;

class IXVINIAUpdate
{
    static void Main(string[] args)
    {
        File.WriteAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "parametros.txt"), args);
    }
}

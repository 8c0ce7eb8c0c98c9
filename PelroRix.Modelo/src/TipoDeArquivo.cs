namespace PelroRix.Modelo
{
    /// <summary>
    /// Forma do nome de um arquivo de atualização: nome_Vversão_data.zip (COMPLETO),
    /// nome_Vversão.zip (VERSAO), nome_data.zip (PACOTE).
    /// </summary>
    public enum TipoDeArquivo
    {
        INVALIDO, COMPLETO, VERSAO, PACOTE
    }
}

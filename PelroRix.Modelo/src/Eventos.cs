namespace PelroRix.Modelo
{
    /// <summary>
    /// Evento de uma nota (ListaEventos.RolEventos); nenhum membro é usado ainda.
    /// </summary>
    public class Eventos
    {
    }
}

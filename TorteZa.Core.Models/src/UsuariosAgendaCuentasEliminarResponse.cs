namespace TorteZa.Core.Models
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class UsuariosAgendaCuentasEliminarResponse
    {
    }
}

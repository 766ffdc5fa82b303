namespace TorteZa.Core.Models
{
    /// <summary>
    /// Data exchanged by the call that names it.
    /// </summary>
    public class UsuarioLogOutResult
    {
    }
}

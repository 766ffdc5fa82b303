namespace TorteZa.Core.Models
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class UsuariosRecuperarPassSolicitarSmsRequest
    {
    }
}

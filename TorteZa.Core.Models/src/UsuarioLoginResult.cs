namespace TorteZa.Core.Models
{
    /// <summary>
    /// Data exchanged by the call that names it.
    /// </summary>
    public class UsuarioLoginResult
    {
        public TipoUsuario TipoUsuario { get; set; }
    }
}

namespace TorteZa.Core.Models
{
    /// <summary>
    /// Answer of the call of the same name.
    /// </summary>
    public class UsuariosBloqueosResponse
    {
        public string Telefono { get; set; }
        public bool Bloqueado { get; set; }
    }
}

namespace TorteZa.Core.Models
{
    /// <summary>
    /// Request body or query of the call of the same name.
    /// </summary>
    public class UsuarioLoginRequest
    {
        public string Clave { get; set; }
        public bool Tarjeta { get; set; }
        public DateTime UltimoAcceso { get; set; }
        public string Usuario { get; set; }
    }
}

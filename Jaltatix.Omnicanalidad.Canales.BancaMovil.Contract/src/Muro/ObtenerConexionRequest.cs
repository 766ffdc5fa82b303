/*
 * Asks for the connection stored for one user within one conversation.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    using System;

    public class ObtenerConexionRequest
    {
        public string IdUsuario { get; set; }
        public Guid IdConversacion { get; set; }
    }
}

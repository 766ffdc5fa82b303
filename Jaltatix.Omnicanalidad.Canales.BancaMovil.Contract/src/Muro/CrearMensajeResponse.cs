/*
 * Returns the new message's Guid and a nullable Guid for its document.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    using System;

    public class CrearMensajeResponse
    {
        public Guid IdMensaje { get; set; }
        public Guid? IdDocumento { get; set; }
    }
}

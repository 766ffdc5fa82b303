/*
 * Identifies by its Guid the message a delete request targets.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    using System;

    public class BorrarMensajeRequest
    {
        public Guid IdMensaje { get; set; }
    }
}

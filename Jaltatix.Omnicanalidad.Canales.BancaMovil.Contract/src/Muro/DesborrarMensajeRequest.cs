/*
 * Identifies by its Guid the message whose deletion is to be undone.
 */
namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro
{
    using System;

    public class DesborrarMensajeRequest
    {
        public Guid IdMensaje { get; set; }
    }
}

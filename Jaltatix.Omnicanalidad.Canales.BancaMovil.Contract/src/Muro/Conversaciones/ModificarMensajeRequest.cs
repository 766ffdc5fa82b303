/*
 * Request to edit a message: its id and the new text.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones
{
    public class ModificarMensajeRequest
    {
        public Guid IdMensaje { get; set; }
        public string Texto { get; set; }
    }
}

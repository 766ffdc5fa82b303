/*
 * Request to leave a transfer cancellation pending. It has the same three members as
 * AnularTransferenciaIniciarRequest: transfer id, creation date and creator name.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class DejarPendienteAnularTransferenciaRequest
    {
        public Guid IdTransferencia { get; set; }

        public DateTime FechaCreacion { get; set; }

        public string NombreCreador { get; set; }
    }
}

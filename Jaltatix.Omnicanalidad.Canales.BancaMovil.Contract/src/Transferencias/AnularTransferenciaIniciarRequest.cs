/*
 * Starts cancelling a transfer, given the transfer's id, its creation date and the creator's name.
 */
using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias
{
    public class AnularTransferenciaIniciarRequest
    {
        public Guid IdTransferencia { get; set; }

        public DateTime FechaCreacion { get; set; }

        public string NombreCreador { get; set; }
    }
}

/*
 * Groups a selected card-mode list item, a GetInfoDocumentoIneTarjetaResponse and an operation
 * identifier into one settable argument object.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using System;

namespace TorteZa.Core.ViewModels
{
    public class CambioModalidadTarjetaConfirmacionViewModelArg
    {
        public CambioModalidadTarjetaListItemViewModel ModalidadTarjeta { get; set; }
        public GetInfoDocumentoIneTarjetaResponse InfoDocumentoIneTarjetaResponse { get; set; }

        public Guid IdOperacion { get; set; }
    }
}

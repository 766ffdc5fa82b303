/*
 * Carries the selected card modality, the operation id and an optional INE document status into
 * the signature step of a payment-mode change.
 */
using System;

namespace TorteZa.Core.ViewModels
{
    public class CambioModalidadTarjetaFirmaViewModelArg : BaseViewModelArgs
    {
        public CambioModalidadTarjetaListItemViewModel ModalidadTarjeta { get; set; } = null!;
        public Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.GetInfoDocumentoIneTarjetaResponse? InfoDocumentoIneTarjetaResponse { get; set; }
        public Guid IdOperacion { get; internal set; }
    }
}

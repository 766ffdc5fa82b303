/*
 * Carries the new periodic transfer's choices into the signature step as plain settable
 * properties; nothing here checks or links them, so the signature step reads whatever the review
 * step set.
 */
using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// What the signature step of a new periodic transfer receives from the review step.
    /// </summary>
    public class TransferenciasPeriodicasCrearFirmaViewModelArgs : BaseViewModelArgs
    {
        public CuentaItemViewModel CuentaCargo { get; set; }
        public CuentaItemViewModel CuentaDestino { get; set; }
        public UsuarioBeneficiarioDto Beneficiario { get; set; }
        public UsuarioOrdenanteDto Ordenante { get; set; }
        public AmountViewModel Importe { get; set; }
        public ConceptoAhorroDto ConceptoSelector { get; set; }
        public DateTime FechaInicio { get; set; }
        /// <summary>
        /// Nullable, unlike FechaInicio, so an order can carry no end date.
        /// </summary>
        public DateTime? FechaFin { get; set; }
        public Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.TipoPeriodicidad Periodicidad { get; set; }
        public bool DuracionIndefinida { get; set; }
        /// <summary>
        /// Nullable, so an order can carry no repetition count.
        /// </summary>
        public int? NumeroRepeticiones { get; set; }
        public string ConceptoUsuario { get; set; }
        public string TransactionId { get; set; }
        public string IbanCuentaSeleccionada { get; set; }
        /// <summary>
        /// The result of a VoP check, carried along with the other values.
        /// </summary>
        public ValidarVopResponse ResultVoP { get; set; }
    }
}

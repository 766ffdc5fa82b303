/*
 * Carries, in settable properties, the data a summary step reads: the order id, the charge and
 * destination accounts, both parties, the amount, concept, dates, periodicity, duration settings,
 * a transaction id and a VoP validation result.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TorteZa.Core.Models;
using TipoPeriodicidad = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.TipoPeriodicidad;

namespace TorteZa.Core.ViewModels
{
    public class TransferenciasPeriodicasCrearResumenViewModelArgs : BaseViewModelArgs
    {
        public string IdOrden { get; set; }
        public CuentaItemViewModel CuentaCargo { get; set; }
        public CuentaItemViewModel CuentaDestino { get; set; }
        public UsuarioBeneficiarioDto Beneficiario { get; set; }
        public UsuarioOrdenanteDto Ordenante { get; set; }
        public AmountViewModel? Importe { get; set; }
        public ConceptoAhorroDto? ConceptoSelector { get; set; }
        public DateTime? FechaInicio { get; set; }
        public DateTime? FechaFin { get; set; }
        public TipoPeriodicidad Periodicidad { get; set; }
        public bool DuracionIndefinida { get; set; }
        public int? NumeroRepeticiones { get; set; }
        public string? ConceptoUsuario { get; set; }
        public string TransactionId { get; set; }
        /// <summary>
        /// Duracion and ResultVoP have internal setters, so only code in this assembly can assign
        /// them.
        /// </summary>
        public TipoDuracion Duracion { get; internal set; }

        public string IbanCuentaSeleccionada { get; set; }

        public ValidarVopResponse ResultVoP { get; internal set; }
    }
}

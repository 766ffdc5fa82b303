/*
 * Carries the inputs given to the periodic transfer creation screen: the source account,
 * destination, amount and flags, plus the concept and payee verification result, which only this
 * assembly can set.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;

namespace TorteZa.Core.ViewModels
{
    public class TransferenciasPeriodicasCrearViewModelArgs : BaseViewModelArgs
    {
        public string CuentaOrigen { get; set; }
        public CuentaItemViewModel CuentaDestino { get; set; }
        public AmountViewModel Importe { get; set; }
        public bool ConvertirTransferenciaAPeriodica { get; set; }
        public bool IsDestinoAgendaTarjetas { get; set; }
        public AgendaTarjetasItemViewModel NuevaAgendaTarjeta { get; set; }

        public string Concepto { get; internal set; }
        public ValidarVopResponse ResultVoP { get; internal set; }
    }
}

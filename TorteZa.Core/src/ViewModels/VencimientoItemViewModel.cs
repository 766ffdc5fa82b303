/*
 * Holds one dated payment line as bindable properties. It keeps a date string and five amounts
 * (Intereses, Amortizacion, SaldoPendiente, BaseCalculo, TotalPago), each stored both as an
 * AmountViewModel and as a separate string. Every property is a plain get/set over its own field
 * through SetProperty, and none is derived from another. Whoever fills the item must therefore set
 * each Str counterpart itself.
 */
using TorteZa.Core.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class VencimientoItemViewModel : ParcialBaseViewModel
    {
        /// <summary>
        /// Fecha and FechaStr are both strings but are stored apart; neither is parsed from or
        /// formatted into the other here.
        /// </summary>
        private string fecha;
        private AmountViewModel intereses;
        private AmountViewModel amortizacion;
        private AmountViewModel saldoPendiente;
        private AmountViewModel baseCalculo;
        private AmountViewModel totalPago;
        private string fechaStr;
        private string interesesStr;
        private string amortizacionStr;
        private string saldoPendienteStr;
        private string baseCalculoStr;
        private string totalPagoStr;
        public string Fecha
        {
            get => fecha;
            set => SetProperty(ref fecha, value);
        }

        /// <summary>
        /// Amount values kept alongside their Str forms below; changing one does not touch the
        /// matching string, which can then still show the earlier value.
        /// </summary>
        public AmountViewModel Intereses
        {
            get => intereses;
            set => SetProperty(ref intereses, value);
        }

        public AmountViewModel Amortizacion
        {
            get => amortizacion;
            set => SetProperty(ref amortizacion, value);
        }

        public AmountViewModel SaldoPendiente
        {
            get => saldoPendiente;
            set => SetProperty(ref saldoPendiente, value);
        }

        public AmountViewModel BaseCalculo
        {
            get => baseCalculo;
            set => SetProperty(ref baseCalculo, value);
        }

        public AmountViewModel TotalPago
        {
            get => totalPago;
            set => SetProperty(ref totalPago, value);
        }

        public string FechaStr
        {
            get => fechaStr;
            set => SetProperty(ref fechaStr, value);
        }

        public string InteresesStr
        {
            get => interesesStr;
            set => SetProperty(ref interesesStr, value);
        }

        public string AmortizacionStr
        {
            get => amortizacionStr;
            set => SetProperty(ref amortizacionStr, value);
        }

        public string SaldoPendienteStr
        {
            get => saldoPendienteStr;
            set => SetProperty(ref saldoPendienteStr, value);
        }

        public string BaseCalculoStr
        {
            get => baseCalculoStr;
            set => SetProperty(ref baseCalculoStr, value);
        }

        public string TotalPagoStr
        {
            get => totalPagoStr;
            set => SetProperty(ref totalPagoStr, value);
        }
    }
}

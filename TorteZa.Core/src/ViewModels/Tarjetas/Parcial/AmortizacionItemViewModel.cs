/*
 * Holds one bindable item made of a date and three amounts. Each value is kept both as a typed
 * value and as a separate display string. Every setter goes through SetProperty, so a bound view
 * refreshes when a value changes.
 */
using System;

namespace TorteZa.Core.ViewModels.Tarjetas.Parcial
{
    public class AmortizacionItemViewModel : ParcialBaseViewModel
    {
        #region ATRIBUTOS
        /// <summary>
        /// Fecha and FechaStr are independent fields; setting one does not update the other, so
        /// whoever fills the item must set both.
        /// </summary>
        private DateTime fecha;
        private string _fechaStr;
        /// <summary>
        /// The AmountViewModel properties and their Str counterparts are likewise set separately,
        /// and nothing here formats one from the other.
        /// </summary>
        private AmountViewModel importe;
        private AmountViewModel intereses;
        private AmountViewModel saldoPendiente;
        private string interesesStr;
        private string _importeStr;
        private string saldoPendienteStr;
        #endregion

        #region PROPIEDADES
        public DateTime Fecha
        {
            get => fecha;
            set
            {
                SetProperty(ref fecha, value);
            }
        }
        public string FechaStr
        {
            get => _fechaStr;
            set
            {
                SetProperty(ref _fechaStr, value);
            }
        }
        public AmountViewModel Importe
        {
            get => importe;
            set
            {
                SetProperty(ref importe, value);
            }
        }
        public AmountViewModel Intereses
        {
            get => intereses;
            set
            {
                SetProperty(ref intereses, value);
            }
        }
        public AmountViewModel SaldoPendiente
        {
            get => saldoPendiente;
            set
            {
                SetProperty(ref saldoPendiente, value);
            }
        }
        public string InteresesStr
        {
            get => interesesStr;
            set
            {
                SetProperty(ref interesesStr, value);
            }
        }
        public string ImporteStr
        {
            get => _importeStr;
            set
            {
                SetProperty(ref _importeStr, value);
            }
        }
        public string SaldoPendienteStr
        {
            get => saldoPendienteStr;
            set
            {
                SetProperty(ref saldoPendienteStr, value);
            }
        }
        #endregion
    }
}

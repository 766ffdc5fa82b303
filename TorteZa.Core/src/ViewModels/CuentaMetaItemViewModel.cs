/*
 * Bindable account row for goals. It holds the account's identifiers, two amounts and the text
 * versions of those amounts, and a detail command that receives the row itself. Setting either
 * SaldoAsignadoMetas or SaldoCapital recalculates AvaibleLimitPercentTotal, the share of capital
 * assigned to goals. Because both setters recalculate, the two amounts can be set in any order.
 * The percentage is final once both are set.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using TorteZa.Core.Converters;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class CuentaMetaItemViewModel :ParcialBaseViewModel
    {
        private string id;
        private string alias;
        private string numCuenta;
        private string iban;
        private string ibanFormateado;
        private string bic;
        private AmountViewModel _SaldoAsignadoMetas;
        private string _SaldoAsignadoMetasStr;
        private AmountViewModel saldoCapital;
        private string saldoCapitalStr;
        private bool _mostrarBarraProgreso;
        private double avaibleLimitPercentTotal;
        private string simboloMoneda;
        private bool esCuentaCredito;
        private IMvxAsyncCommand<CuentaMetaItemViewModel> _verDetalleCommand;
        private string _importeDiscreto;
        private bool _ImporteDiscretoVisible;

        public string Id
        {
            get => id;
            set => SetProperty(ref id, value);
        }

        public string Alias
        {
            get => alias;
            set => SetProperty(ref alias, value);
        }

        public string NumCuenta
        {
            get => numCuenta;
            set => SetProperty(ref numCuenta, value);
        }

       

        public string Iban
        {
            get => iban;
            set => SetProperty(ref iban, value);
        }

        public string IbanFormateado
        {
            get => ibanFormateado;
            set => SetProperty(ref ibanFormateado, value);
        }

        public string BIC
        {
            get => bic;
            set => SetProperty(ref bic, value);
        }

        /// <summary>
        /// Computed on each read from NumCuenta by the converter. It has no backing field and no
        /// setter.
        /// </summary>
        public string NumCuentaOfuscado
        {
            get => StringToShortStringOfuscadoConverter.OfuscarNumero(NumCuenta);
        }
        public AmountViewModel SaldoAsignadoMetas
        {
            get => _SaldoAsignadoMetas;
            set
            {
                SetProperty(ref _SaldoAsignadoMetas, value);
                // Recomputed after every assignment, including null, which turns the percentage
                // back to 0.
                AvaibleLimitPercentTotal = GetAvaibleLimitPercentTotal();

            }
        }

        /// <summary>
        /// Set on its own. Assigning SaldoAsignadoMetas does not fill this text, and assigning this
        /// text does not change the amount.
        /// </summary>
        public string SaldoAsignadoMetasStr
        {
            get => _SaldoAsignadoMetasStr;
            set => SetProperty(ref _SaldoAsignadoMetasStr, value);
        }
        

        public AmountViewModel SaldoCapital
        {
            get => saldoCapital;
            set
            {
                SetProperty(ref saldoCapital, value);
                // Same recalculation as SaldoAsignadoMetas, so whichever amount is assigned last
                // gives the final percentage.
                AvaibleLimitPercentTotal = GetAvaibleLimitPercentTotal();
            }
        }

        public string SaldoCapitalStr
        {
            get => saldoCapitalStr;
            set => SetProperty(ref saldoCapitalStr, value);
        }

        public bool MostrarBarraProgreso
        {
            get => _mostrarBarraProgreso;
            set => SetProperty(ref _mostrarBarraProgreso, value);
        }

        public double AvaibleLimitPercentTotal { get => avaibleLimitPercentTotal; set => SetProperty(ref avaibleLimitPercentTotal, value); }
        /// <summary>
        /// Returns assigned divided by capital, times 100, and caps the result at 100. For example,
        /// 250 of 1000 gives 25, and 1500 of 1000 gives 150, which is capped to 100.
        /// </summary>
        private double GetAvaibleLimitPercentTotal()
        {
            // Requires both amounts and a positive capital. A null amount, or a capital of zero or
            // less, returns 0 instead of dividing.
            if (SaldoCapital!=null&& SaldoCapital.AmountValue > 0 && SaldoAsignadoMetas!=null)
            {
                var oldValue = (SaldoAsignadoMetas.AmountValue / SaldoCapital.AmountValue) * 100;
                if( oldValue > 100)
                {
                    oldValue = 100;
                }
                // A negative ratio comes from a negative assigned amount. It is returned as its
                // absolute value and skips the cap, so -200 of 1000 gives 20.
                if (oldValue < 0)
                {
                    return oldValue * -1;
                }
                return oldValue;
            }
            else
            {
                return 0;
            }
        }

        public string SimboloMoneda
        {
            get => simboloMoneda;
            set => SetProperty(ref simboloMoneda, value);
        }

        public bool EsCredito
        {
            get => esCuentaCredito;
            set => SetProperty(ref esCuentaCredito, value);
        }


        public IMvxAsyncCommand<CuentaMetaItemViewModel> VerDetalleCommand
        {
            get => _verDetalleCommand;
            set => SetProperty(ref _verDetalleCommand, value);
        }


        /// <summary>
        /// Text for the masked display of the amount. ImporteDiscretoVisible is a separate flag and
        /// is not derived from this value.
        /// </summary>
        public string ImporteDiscreto
        {
            get => _importeDiscreto;
            set => SetProperty(ref _importeDiscreto, value);
        }

        public bool ImporteDiscretoVisible
        {
            get => _ImporteDiscretoVisible;
            set => SetProperty(ref _ImporteDiscretoVisible, value);
        }
    }
}

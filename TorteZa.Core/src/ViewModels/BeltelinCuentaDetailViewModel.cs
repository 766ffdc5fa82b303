/*
 * Shows one account's detail: balance, available balance, IBAN, BIC, holders, opening date and
 * mailing address. The account arrives through BeltelinCuentaDetailViewModelArgs. Initialize
 * throws when the argument or its account is missing, and its catch passes that exception to
 * HandleTalvotixError. Otherwise LoadDetalleCuenta fetches the detail by account number and fills
 * the bound properties. Both amounts use the currency symbol of the selected account passed in,
 * not one from the fetched detail.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using MvvmCross;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class BeltelinCuentaDetailViewModelArgs
    {
        public CuentaManagerModel CuentaSeleccionada { get; set; }
    }

    public class BeltelinCuentaDetailViewModel : BaseViewModel<BeltelinCuentaDetailViewModelArgs>
    {
        private readonly ICuentasManager _cuentasManager;

        public BeltelinCuentaDetailViewModel()
        {
            _cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));

                if (InputParameter == null || InputParameter?.CuentaSeleccionada == null)
                {
                    throw new ArgumentNullException("CuentaSeleccionada");
                }

               await LoadDetalleCuenta();

              
               
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Runs only after Initialize has checked InputParameter and its account, so it
        /// dereferences them directly. Any failure from the manager propagates to Initialize's
        /// catch.
        /// </summary>
        private async Task LoadDetalleCuenta()
        {
            
            var detalleCuenta = await _cuentasManager.ObtenerDetalleCuenta(InputParameter.CuentaSeleccionada.Numero);
            SaldoCuenta = new AmountViewModel(Convert.ToDouble(detalleCuenta.Saldo), InputParameter.CuentaSeleccionada.SimboloMoneda);
            SaldoDisponible = new AmountViewModel(Convert.ToDouble(detalleCuenta.SaldoDisponible), InputParameter.CuentaSeleccionada.SimboloMoneda);
            IBAN = detalleCuenta.Iban;
            BIC = detalleCuenta.Bic;
            Titulares = detalleCuenta.Titulares;
            // In a custom format the "/" is replaced by the current culture's date separator, so
            // the output can differ between cultures.
            FechaApertura = detalleCuenta.FechaApertura.ToString("dd/MM/yyyy");
            // The three mail window lines are joined with newlines. A null line concatenates as an
            // empty string, which leaves a blank line.
            DireccionCorrespondencia = detalleCuenta.VentanaCorreo1 + "\n" + detalleCuenta.VentanaCorreo2 + "\n" + detalleCuenta.VentanaCorreo3;

        }

        public AmountViewModel SaldoCuenta
        {
            get => _saldoCuenta;
            set => SetProperty(ref _saldoCuenta, value);
        }

        public AmountViewModel SaldoDisponible
        {
            get => _saldoDisponible;
            set => SetProperty(ref _saldoDisponible, value);
        }
        public string IBAN
        {
            get => _iban;
            set => SetProperty(ref _iban, value);
        }
        public string BIC
        {
            get => _bic;
            set => SetProperty(ref _bic, value);
        }

        public IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.TitularCuenta> Titulares
        {
            get => _titulares;
            set => SetProperty(ref _titulares, value);
        }
        public string FechaApertura
        {
            get => _fechaApertura;
            set => SetProperty(ref _fechaApertura, value);
        }
        public string DireccionCorrespondencia
        {
            get => _direccionCorrespondencia;
            set => SetProperty(ref _direccionCorrespondencia, value);
        }

        private AmountViewModel _saldoCuenta;
        private AmountViewModel _saldoDisponible;
        /// <summary>
        /// IBAN, BIC and the address start as empty strings; the other fields stay null until
        /// LoadDetalleCuenta runs.
        /// </summary>
        private string _iban = string.Empty;
        private string _bic = string.Empty;
        private IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.TitularCuenta> _titulares;
        private string _fechaApertura;
        private string _direccionCorrespondencia = string.Empty ;



    }
}

/*
 * Shows a read-only summary of a tax payment. On Initialize it copies each wizard argument into a
 * bindable property whose setter is private, apart from FechaOperacion. Both cancelling and going
 * back run VolverAInicioCommand, which returns the app to its root view instead of the previous
 * step.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries the values collected in earlier wizard steps. Every member is optional, and
    /// Initialize reads most of them through null-conditional access.
    /// </summary>
    public class PagoImpuestosResumenViewModelArgs : BaseViewModelArgs
    {
        public bool DomiciliarPago { get; set; }
        public bool CamposCargadosDesdeScanner { get; set; }
        public CuentaItemViewModel CuentaSeleccionada { get; set; }
        public string Emisora { get; set; }
        public string Sufijo { get; set; }
        public string IdentificacionJustificante { get; set; }
        public string Referencia { get; set; }
        public string Nif { get; set; }
        public string Expendiente { get; set; }
        public string FechaDevengo { get; set; }
        public string DatoEspecifico { get; set; }
        public AmountViewModel Importe { get; set; }
        public string FechaOperacion { get; set; }
    }
    public class PagoImpuestosResumenViewModel : BaseReturnableWizardViewModel<PagoImpuestosResumenViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        #region Ciclo de vida
        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// These fields start as empty strings, but Initialize assigns the argument values
        /// directly. A missing argument therefore leaves the property null, not empty.
        /// </summary>
        private string _emisora = string.Empty;
        public string Emisora
        {
            get => _emisora;
            private set
            {
                SetProperty(ref _emisora, value);
            }
        }
        private string _sufijo = string.Empty;
        public string Sufijo
        {
            get => _sufijo;
            private set
            {
                SetProperty(ref _sufijo, value);
            }
        }
        private string _identificacionJustificante = string.Empty;
        public string IdentificacionJustificante
        {
            get => _identificacionJustificante;
            private set
            {
                SetProperty(ref _identificacionJustificante, value);
            }
        }
        private string _referencia = string.Empty;
        public string Referencia
        {
            get => _referencia;
            private set
            {
                SetProperty(ref _referencia, value);
            }
        }
        private string _nif = string.Empty;
        public string Nif
        {
            get => _nif;
            private set
            {
                SetProperty(ref _nif, value);
            }
        }
        private string _expediente = string.Empty;
        public string Expendiente
        {
            get => _expediente;
            private set
            {
                SetProperty(ref _expediente, value);
            }
        }
        private string _fechaDevengo = string.Empty;
        public string FechaDevengo
        {
            get => _fechaDevengo;
            private set
            {
                SetProperty(ref _fechaDevengo, value);
            }
        }
        private string _datoEspecifico = string.Empty;
        public string DatoEspecifico
        {
            get => _datoEspecifico;
            private set
            {
                SetProperty(ref _datoEspecifico, value);
            }
        }
        private AmountViewModel _importe;
        public AmountViewModel Importe
        {
            get => _importe;
            private set
            {
                SetProperty(ref _importe, value);
            }
        }
        private string _nombreCuenta;
        public string NombreCuenta
        {
            get => _nombreCuenta;
            private set
            {
                SetProperty(ref _nombreCuenta, value);
            }
        }
        private string _IbanCuenta;
        public string IbanCuenta
        {
            get => _IbanCuenta;
            private set
            {
                SetProperty(ref _IbanCuenta, value);
            }
        }
        private string _domiciliacion;
        public string Domiciliacion
        {
            get => _domiciliacion;
            private set
            {
                SetProperty(ref _domiciliacion, value);
            }
        }
        private string _FechaOperacion;
        public string FechaOperacion
        {
            get => _FechaOperacion;
            set
            {
                SetProperty(ref _FechaOperacion, value);
            }
        }

        public PagoImpuestosResumenViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                Emisora = InputParameter?.Emisora;
                Sufijo = InputParameter?.Sufijo;
                IdentificacionJustificante = InputParameter?.IdentificacionJustificante;
                Referencia = InputParameter?.Referencia;
                Nif = InputParameter?.Nif;
                Expendiente = InputParameter?.Expendiente;
                FechaDevengo = InputParameter?.FechaDevengo;
                DatoEspecifico = InputParameter?.DatoEspecifico;
                Importe = InputParameter?.Importe;
                // The account is shown through two properties, its alias and its IBAN. With no
                // selected account, both become null.
                NombreCuenta = InputParameter?.CuentaSeleccionada?.Alias;
                IbanCuenta = InputParameter?.CuentaSeleccionada?.Iban;
                // The boolean is turned into localized "Si" or "No" text, so the view binds a
                // string, not a flag.
                Domiciliacion = InputParameter.DomiciliarPago ? GetLocalizedText("Si") : GetLocalizedText("No");
                FechaOperacion = InputParameter?.FechaOperacion;
            }
            catch (Exception ex)
            {
                // Any failure while copying the values is passed to the shared handler. In the
                // finally block IsBusy is reset in every case.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        
        
        IMvxAsyncCommand _volverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                return _volverAInicioCommand ??
                    (_volverAInicioCommand = new MvxAsyncCommand(
                        async () => await ExecuteVolverAInicioCommand(),
                        () => CanExecuteVolverAInicioCommand()));
            }
        }

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // This asks the presenter to return to the root view, with animation turned off,
                // instead of moving back one wizard step.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Cancelling runs the same reset as going back and then returns true whatever the outcome,
        /// because errors are already handled inside the command.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync();
            return true;
        }

        /// <summary>
        /// Going back never returns to the previous step. It always resets to the root view through
        /// VolverAInicioCommand.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync();
        }
        
    }
}

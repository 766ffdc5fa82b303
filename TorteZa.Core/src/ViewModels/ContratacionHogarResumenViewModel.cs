/*
 * Builds a read-only summary screen from the DatosSeguroHogar data in its input arguments,
 * exposing each shown value as a bindable property that raises change notification through
 * SetProperty. Initialize first completes the base initialization, then fills those properties
 * while IsBusy is set, and routes any exception to HandleTalvotixError. Cancel and back navigation
 * both run VolverAInicioCommand, so leaving this screen goes to the root view instead of an
 * earlier step.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Hogar;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class ContratacionHogarResumenViewModel : BaseReturnableWizardViewModel<ContratacionHogarResumenViewModelArgs>
    {
        public override bool UsarAspaParaCancelar => true;

        private IMvxAsyncCommand _VolverAInicioCommand;

        /// <summary>
        /// Declared as a checkpoint to the base wizard; the back behaviour itself is overridden in
        /// OnBackNavigation below.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;

        private AmountViewModel importePrima;
        public AmountViewModel ImportePrima
        {
            get => importePrima;
            set
            {
                SetProperty(ref importePrima, value);
            }
        }

        private string formaPago;
        public string FormaPago
        {
            get => formaPago;
            set
            {
                SetProperty(ref formaPago, value);
            }
        }

        private string _NumeroCuenta;
        public string NumeroCuenta
        {
            get => _NumeroCuenta;
            set => SetProperty(ref _NumeroCuenta, value);
        }
        private string _FechaEfecto;
        public string FechaEfecto
        {
            get => _FechaEfecto;
            set => SetProperty(ref _FechaEfecto, value);
        }
        private string _DNI;
        public string DNI
        {
            get => _DNI;
            set => SetProperty(ref _DNI, value);
        }
        private string _Nombre;
        public string Nombre
        {
            get => _Nombre;
            set => SetProperty(ref _Nombre, value);
        }
        private string _TipoVia;
        public string TipoVia
        {
            get => _TipoVia;
            set => SetProperty(ref _TipoVia, value);
        }
        private string _NombreVia;
        public string NombreVia
        {
            get => _NombreVia;
            set => SetProperty(ref _NombreVia, value);
        }
        private string _NumeroVia;
        public string NumeroVia
        {
            get => _NumeroVia;
            set => SetProperty(ref _NumeroVia, value);
        }
        private string _CodigoPostal;
        public string CodigoPostal
        {
            get => _CodigoPostal;
            set => SetProperty(ref _CodigoPostal, value);
        }
        private string _Provincia;
        public string Provincia
        {
            get => _Provincia;
            set => SetProperty(ref _Provincia, value);
        }
        private string _Poblacion;
        public string Poblacion
        {
            get => _Poblacion;
            set => SetProperty(ref _Poblacion, value);
        }
        private string _Fecha;
        public string Fecha
        {
            get => _Fecha;
            set => SetProperty(ref _Fecha, value);
        }
        public ContratacionHogarResumenViewModel() {}

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Today's date with a three-letter month; periods are stripped and the result
                // uppercased, so a culture abbreviation written "abc." shows as "ABC".
                this.Fecha = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper();
                this.ImportePrima = new AmountViewModel(Convert.ToDouble(InputParameter?.DatosSeguroHogar?.PrimerRecibo), "€");
                // The null-conditional chain yields null when the arguments or their data are
                // missing, but a present item with no payment option selected makes .Value throw,
                // which lands in the catch below.
                this.FormaPago = InputParameter?.DatosSeguroHogar?.FormaPagoSeleccionada.Value.ToString();
                // Joins the converter's result for the account number and the account name with "
                // - ", so missing data still leaves a " - " with empty sides.
                this.NumeroCuenta = $"{StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.DatosSeguroHogar?.NumeroCuenta)} - {InputParameter?.DatosSeguroHogar?.NombreCuenta}";
                // Same day/month/year pattern as Fecha, but lowercased.
                this.FechaEfecto = InputParameter?.DatosSeguroHogar?.FechaEfecto.Value.ToString("dd/MMM/yyyy").Replace(".", "").ToLower();
                this.TipoVia = InputParameter?.DatosSeguroHogar?.DomicilioTipoViaDescripcion;
                this.NombreVia = InputParameter?.DatosSeguroHogar?.DomicilioNombreVia;
                // Number and floor are separated by one space, so an empty floor leaves a trailing
                // space.
                this.NumeroVia = $"{InputParameter?.DatosSeguroHogar?.DomicilioNumero} {InputParameter?.DatosSeguroHogar?.DomicilioPiso}";
                this.CodigoPostal = InputParameter.DatosSeguroHogar.DomicilioCodigoPostal;
                this.Poblacion = InputParameter?.DatosSeguroHogar?.DomicilioPoblacion;
                this.Provincia = InputParameter?.DatosSeguroHogar?.DomicilioProvincia;
                // Taken from App.Usuario, not from the input arguments.
                this.DNI = App.Usuario.NIF;
                this.Nombre = $"{InputParameter?.DatosSeguroHogar?.AseguradoPrincipal.Nombre} {InputParameter?.DatosSeguroHogar?.AseguradoPrincipal.Apellido1} {InputParameter?.DatosSeguroHogar?.AseguradoPrincipal.Apellido2}";
            }
            catch (Exception ex)
            {
                // Passes true, unlike the command handler below, which passes false.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Created on first access and cached in the backing field, so every caller shares one
        /// instance; its CanExecute always returns true.
        /// </summary>
        public IMvxAsyncCommand VolverAInicioCommand => _VolverAInicioCommand ?? (_VolverAInicioCommand = new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), () => CanExecuteVolverAInicioCommand()));

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Asks the navigation service to present the root view through a
                // RootViewPresentationHint.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Runs the root navigation itself before reporting true to the base class.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync();
            return true;
        }

        /// <summary>
        /// Back is redirected to the same root navigation as cancel.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return VolverAInicioCommand.ExecuteAsync();
        }
    }
}

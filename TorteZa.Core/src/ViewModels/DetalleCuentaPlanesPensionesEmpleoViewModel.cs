/*
 * Loads and shows the detail of one employment pension plan account. Initialize marks the screen
 * busy and calls LoadData, which asks the resolved IPlanesEmpleoAportacionManager for the account
 * detail by number. LoadData then merges that response with the holder, name and balance already
 * passed in the arguments. Dates are rendered as dd/MM/yyyy text, and the response's
 * correspondence windows are joined into one multi-line string. Each bindable property notifies
 * through SetProperty, and back navigation closes the view model.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices.JavaScript;
using System.Threading;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using TorteZa.Core.JaltatixManagers;
using MvvmCross;

namespace TorteZa.Core.ViewModels
{
    public class DetalleCuentaPlanesPensionesEmpleoViewModelArgs : BaseViewModelArgs
    {
        public string Numero { get; set; }
        /// <summary>
        /// Only code in the same assembly can set Titular, NombreCuenta and Saldo, while Numero is
        /// publicly settable.
        /// </summary>
        public TitularDto Titular { get; internal set; }
        public string NombreCuenta { get; internal set; }
        public AmountViewModel Saldo { get; internal set; }


    }

    public class DetalleCuentaPlanesPensionesEmpleoViewModel : BaseWizardViewModel<DetalleCuentaPlanesPensionesEmpleoViewModelArgs>
    {
        private string _Titular;
        private string _FechaNacimiento;
        private string _NombreCuenta;
        private string _Cuenta;
        private string _FechaApertura;
        private string _Condiciones;
        private string _EnvioCorreo;
        private AmountViewModel _Saldo;

        public override bool OcultarToolbarInferior => true;

        public DetalleCuentaPlanesPensionesEmpleoViewModel() : base()
        {
        }

        /// <summary>
        /// Sets IsBusy before loading and clears it in finally, so the busy state ends whether the
        /// load succeeds or fails. Any exception is routed to HandleTalvotixError instead of
        /// propagating.
        /// </summary>
        public override async Task Initialize()
        {
            // The base initialization runs before the try block, so a failure there happens before
            // IsBusy is set and reaches the caller instead of HandleTalvotixError.
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                await LoadData();

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private async Task LoadData()
        {
            // The manager is resolved from the MvvmCross container on every load. Only the account
            // number goes to the service, and it is null when no arguments were given.
            var response = await Mvx.IoCProvider.Resolve<IPlanesEmpleoAportacionManager>().GetDetalleCuentaPlanes(InputParameter?.Numero);

            Titular = InputParameter?.Titular.Titular;
            // In a .NET custom format the "/" stands for the current culture's date separator, so
            // the shown text can vary with the device culture.
            FechaNacimiento = InputParameter.Titular.FechaNacimiento.ToString("dd/MM/yyyy");
            FechaApertura = response.FechaApertura.ToString("dd/MM/yyyy");
            Condiciones = response.CondicionesDisposicion;
            NombreCuenta = InputParameter?.NombreCuenta;
            Cuenta = InputParameter?.Numero;
            Saldo = InputParameter?.Saldo;
            string texto = null;
            // EnvioCorreo stays null when the list is null or empty. Otherwise each entry adds its
            // text plus a newline, so entries "A" and "B" give "A\nB\n", with a trailing newline.
            if (response?.VentanaCorrespondencia !=null && response.VentanaCorrespondencia.Any() ) 
            {
                texto = "";
                foreach (var textoItem in response?.VentanaCorrespondencia)
                {
                    texto+= $"{textoItem.VentanaCorrespondencia}\n";
                }
            }

            EnvioCorreo = texto;
        }

        #region Propiedades

        public string Titular
        {
            get => _Titular;
            set => SetProperty(ref _Titular, value);
        }
        public string FechaNacimiento
        {
            get => _FechaNacimiento;
            set => SetProperty(ref _FechaNacimiento, value);
        }
        public string NombreCuenta
        {
            get => _NombreCuenta;
            set => SetProperty(ref _NombreCuenta, value);
        }
        public string Cuenta
        {
            get => _Cuenta;
            set => SetProperty(ref _Cuenta, value);
        }
        public string FechaApertura
        {
            get => _FechaApertura;
            set => SetProperty(ref _FechaApertura, value);
        }
        public string Condiciones
        {
            get => _Condiciones;
            set => SetProperty(ref _Condiciones, value);
        }
        public string EnvioCorreo
        {
            get => _EnvioCorreo;
            set => SetProperty(ref _EnvioCorreo, value);
        }
        public AmountViewModel Saldo
        {
            get => _Saldo;
            set => SetProperty(ref _Saldo, value);
        }
        #endregion
        public override async Task OnBackNavigation()
        {
            // A new CancellationToken never signals cancellation, so this close cannot be
            // cancelled from here.
            await _navigationService.Close(this, new CancellationToken());
        }
    }
}

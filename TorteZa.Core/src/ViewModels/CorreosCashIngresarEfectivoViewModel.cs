/*
 * Drives the first step of a cash deposit wizard: the user picks a current account, sees the
 * deposit limits and fee, and continues to a detail screen. Initialize tracks the step, loads the
 * accounts (auto-selecting a lone one) and reads the deposit parameters from ICorreosCashManager,
 * closing the screen when there are no accounts. Choosing an account marks it selected, collapses
 * the list and enables ContinuarCommand. Continuing starts the deposit with the signed-in user's
 * data and the chosen IBAN, then hands the form and the analytics flat to
 * CorreosCashIngresarEfectivoDetalleViewModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class CorreosCashIngresarEfectivoViewModel : BaseReturnableWizardViewModel<CorreosCashIngresarEfectivoViewModelArgs>
    {
        /// <summary>
        /// Analytics context taken from the input parameter and passed on unchanged to the next
        /// step.
        /// </summary>
        PropiedadesFlat flat;

        List<CuentaItemViewModel> cuentas;
        CuentaItemViewModel cuentaSeleccionada;
        private IMvxAsyncCommand<CuentaItemViewModel> _seleccionarCuentaCommand;
        private bool _cuentasExpanded;
        private AmountViewModel _importeMinOficina;
        private AmountViewModel _importeMaxOficina;
        private AmountViewModel _comisionOficina;
        private string _infoComision;
        private IMvxAsyncCommand _continuarCommand;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public CorreosCashIngresarEfectivoViewModel()
        {

        }
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));

                // Without an incoming flat, a new one is created with a default ProcessOrigin so
                // that tracking here and on the next screen still has an origin.
                flat = InputParameter?.Flat ?? new PropiedadesFlat() { ProcessOrigin = "todas las operativas" };

                // Must run after flat is assigned, because the tracked state reads its
                // ProcessOrigin and TransactionId.
                RegistrarInicioIngresarEfectivoFlat();
                // Set before LoadCuentas because a single account is auto-selected there, and that
                // selection collapses the list again.
                CuentasExpanded = true;
                await LoadCuentas();

                // Cuentas stays null when the manager returned no accounts, so both null and empty
                // lead to the alert and closing the screen.
                if (Cuentas == null || !Cuentas.Any())
                {
                    await _dialogService.AlertAsync("No dispone de cuentas para esta operación", "", "Ok");

                    await _navigationService.Close(this);
                    return;
                }

                var parametrosFormulario = await Mvx.IoCProvider.Resolve<ICorreosCashManager>().GetParametrosIngreso();

                // The parameter values are converted to double and shown in euros.
                ImporteMinOficina = new AmountViewModel(Convert.ToDouble(parametrosFormulario.ParametrosIngreso.ImporteMinimoOperacion), "€");
                ImporteMaxOficina = new AmountViewModel(Convert.ToDouble(parametrosFormulario.ParametrosIngreso.ImporteMaximoOperacion), "€");
                ComisionOficina = new AmountViewModel(Convert.ToDouble(parametrosFormulario.ParametrosIngreso.ComisionMaxima), "€");
                // The localized template receives the minimum, maximum and commission as format
                // arguments 0, 1 and 2, in that order.
                InfoComision = string.Format(GetLocalizedText(nameof(InfoComision)),
                               ImporteMinOficina,
                               ImporteMaxOficina,
                               ComisionOficina);
            }
            catch (Exception e)
            {
                // Only errors during setup are reported with navigateBack true; selection and
                // continue errors pass false.
                await HandleTalvotixError(
                    e,
                    navigateBack: true,
                    nombreOperacion: "Client Operation",
                    descripcion: "",
                    numero: -1,
                    url: "https://www.bank.example/forms/informacion");
            }
            finally
            {

                IsBusy = false;
            }
        }
        private async Task LoadCuentas()
        {
            var cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
            // Only current accounts survive the mapping; when the result is null or empty, Cuentas
            // keeps its previous value.
            var misCuentas = await cuentasManager.GetMisCuentas();

            if (misCuentas != null && misCuentas.Any())
            {
                Cuentas = cuentasManager.MappingCuentasCorrientesSinMeta(misCuentas.ToList());
            }
            // With exactly one account, the selection runs through the same command a tap would
            // use, so the list collapses and Continuar is enabled without user input.
            if(Cuentas?.Count==1)
                await SeleccionarCuentaCommand.ExecuteAsync(Cuentas[0]);

        }
        public List<CuentaItemViewModel> Cuentas
        {
            get { return cuentas; }
            set
            {
                SetProperty(ref cuentas, value);
            }
        }
        public CuentaItemViewModel CuentaSeleccionada
        {
            get { return cuentaSeleccionada; }
            set
            {
                SetProperty(ref cuentaSeleccionada, value);
                // The button bound to ContinuarCommand re-checks its CanExecute, which depends on
                // this property being non-null.
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }
        public IMvxAsyncCommand<CuentaItemViewModel> SeleccionarCuentaCommand => _seleccionarCuentaCommand ??= new MvxAsyncCommand<CuentaItemViewModel>(
            async (cuenta) => {
                await ExecuteSeleccionarCuentaCommand(cuenta);
            },
            (cuenta) =>
            {
                return CanExecuteSeleccionarCuentaCommand();
            }
        );
        private async Task ExecuteSeleccionarCuentaCommand(CuentaItemViewModel cuenta)
        {
            try
            {
                // Clearing every flag first keeps exactly one account marked, even when the user
                // changes the choice.
                foreach (CuentaItemViewModel c in Cuentas)
                {
                    c.IsSelected = false;
                }

                // A null cuenta throws here and is reported through the handler without navigating
                // back.
                cuenta.IsSelected = true;
                CuentaSeleccionada = cuenta;

                CuentasExpanded = false;

                // The audit event is passed to LogExceptions instead of being awaited, so the
                // selection does not wait for it.
                Services.TaskExtensions.LogExceptions(Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(EventoAuditoriaEnum.CorreosCashIngresarEfectivoElecciónCuenta, null));

            }
            catch (Exception e)
            {
                await HandleTalvotixError(
                    e,
                    navigateBack: false,
                    nombreOperacion: "Client Operation",
                    descripcion: "",
                    numero: -1,
                    url: "https://www.bank.example/forms/informacion");
            }
        }

        private bool CanExecuteSeleccionarCuentaCommand()
        {
            return true;
        }
        public bool CuentasExpanded
        {
            get { return _cuentasExpanded; }
            set
            {
                SetProperty(ref _cuentasExpanded, value);
            }
        }
        public AmountViewModel ImporteMinOficina
        {
            get { return _importeMinOficina; }
            set
            {
                SetProperty(ref _importeMinOficina, value);
            }
        }
        public AmountViewModel ImporteMaxOficina
        {
            get { return _importeMaxOficina; }
            set
            {
                SetProperty(ref _importeMaxOficina, value);
            }
        }
        public AmountViewModel ComisionOficina
        {
            get { return _comisionOficina; }
            set
            {
                SetProperty(ref _comisionOficina, value);
            }
        }

        public string InfoComision
        {
            get { return _infoComision; }
            set
            {
                SetProperty(ref _infoComision, value);
            }
        }


        /// <summary>
        /// Enabled only while an account is selected; see CanExecuteContinuarCommand.
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ??= new MvxAsyncCommand(
         async () => {
             await ExecuteContinuarCommand();
         },
         () =>
         {
             return CanExecuteContinuarCommand();
         }
     );


        private async Task ExecuteContinuarCommand()
        {
            try
            {
                IsBusy = true;

                var formulario = new CorreosCashFormularioIngreso
                {
                    AliasCuenta = CuentaSeleccionada.Alias,
                    Cuenta = CuentaSeleccionada.Iban
                };


                // Apellidos en API v1 no están separados
                var partesApellidos = App.Usuario.Apellidos.Split(' ').Where(w => w.Length > 1);
                string apellido1 = partesApellidos.ElementAt(0);
                string apellido2 = string.Join(" ", partesApellidos.Skip(1));

                var peticion = new IngresarEfectivoCorreosCashRequest
                {
                    DatosUsuario = new DatosUsuario()
                    {
                        Nombre = App.Usuario.Nombre,
                        IbanCuenta = formulario.Cuenta,
                        Apellido1 = apellido1,
                        Apellido2 = apellido2
                    }
                };
                // The deposit is started on the server before navigating. Its response travels
                // inside the form so the detail screen can use it.
                var response = await Mvx.IoCProvider.Resolve<ICorreosCashManager>().IniciarIngresoEfectivo(peticion);

                formulario.IniciarIngresoResponse = response;

                var args = new CorreosCashIngresarEfectivoDetalleViewModelArgs
                {
                    Formulario = formulario,
                    Flat = flat

                };

                // IsBusy stays true until navigation completes and the finally block clears it.
                await _navigationService.Navigate<CorreosCashIngresarEfectivoDetalleViewModel, CorreosCashIngresarEfectivoDetalleViewModelArgs>(args);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(
                    e,
                    navigateBack: false,
                    nombreOperacion: "Client Operation",
                    descripcion: "",
                    numero: -1,
                    url: "https://www.bank.example/forms/informacion");

            }
            finally
            {
                IsBusy = false;
            }
        }


        private bool CanExecuteContinuarCommand()
        {
            return CuentaSeleccionada != null;
        }

        /// <summary>
        /// Returns null; this screen's analytics are sent through TrackState in
        /// RegistrarInicioIngresarEfectivoFlat instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        private void RegistrarInicioIngresarEfectivoFlat()
        {
            // Records step 1 of the deposit process with status "iniciado", using the origin and
            // transaction id from flat.
            TrackState(new DataLayerBuilder()
                .WithSubsections("cuentas", "correos cash", "1 seleccion cuenta")
                .WithProductType("cuentas")
                .WithProcessStep("1")
                .WithProcessType("operativa cliente")
                .WithProcessName("ingreso efectivo")
                .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_INICIADO)
                .WithProcessOrigin(flat?.ProcessOrigin)
                .WithTransactionID(flat?.TransactionId)
                .Build());
        }

    }
}

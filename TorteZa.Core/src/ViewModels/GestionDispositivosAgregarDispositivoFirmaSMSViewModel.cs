/*
 * Runs the SMS-code step of the device-registration wizard. Initialize builds the step title from
 * the device name and instructions that show the last three digits of the user's phone. It then
 * starts a registration strong-authentication process and keeps its id. The resend command retries
 * that same process. The accept command passes the id, the typed code and the incoming Flat data
 * to the next step, so Initialize must succeed before either command can do useful work. Editing
 * ClaveSms re-evaluates whether accept is enabled, and the analytics data layer reports this
 * screen as step 4 of the flow.
 */
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class GestionDispositivosAgregarDispositivoFirmaSMSViewModel : BaseReturnableWizardViewModel<GestionDispositivosAgregarDispositivoFirmaSMSViewModelArgs>
    {
        /// <summary>
        /// Used both to open the process in Initialize and to retry it on resend, always with the
        /// same registration operation.
        /// </summary>
        private readonly ISCAManager _scaManager;
        private readonly IDeviceInfoService _deviceInfoService;

        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Both services come from the IoC container at construction, so they must be registered
        /// before this view model is created.
        /// </summary>
        public GestionDispositivosAgregarDispositivoFirmaSMSViewModel()
        {
            _deviceInfoService = Mvx.IoCProvider.Resolve<IDeviceInfoService>();
            _scaManager = Mvx.IoCProvider.Resolve<ISCAManager>();
        }

        public override async System.Threading.Tasks.Task Initialize()
        {
            await base.Initialize();
            try
            {
                // The finally block clears the busy flag on every path, including the phone-length
                // error thrown below.
                IsBusy = true;
                Title = GetLocalizedText("Title");
                TituloPaso = string.Format(GetLocalizedText("AgregarDispositivoTitulo"), _deviceInfoService.DeviceName());

                // If Usuario or Telefono is null, the lifted comparison against a null int is
                // false, so control falls to the throwing branch. For example, a telephone
                // "600123456" has length 9, so Substring(6, 3) yields "456".
                if (App.Usuario?.Telefono?.Length >= 9)
                {
                    Instrucciones = string.Format(
                        GetLocalizedText("Instrucciones"),
                        App.Usuario.Telefono.Substring(App.Usuario.Telefono.Length - 3, 3)
                    );
                }
                else
                {
                    // The exception is raised inside the try, so the catch below handles it. As a
                    // result the process is never started and IdProcesoSCA stays null.
                    throw new ArgumentException("El teléfono no tiene longitud correcta");
                }

                // The returned process id is the only link between this start, the later resend
                // and the next wizard step.
                ScaIniciarProcesoResponse proceso = await _scaManager.IniciarProceso(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca.OperacionSca.ControlDispositivos_Registro);
                IdProcesoSCA = proceso.IdProcesoSca;
            }
            catch (Exception ex)
            {
                // Initialization errors go to the shared handler with the extra true argument,
                // while the command handlers below call it without that argument.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Set only by a successful Initialize and null until then, because the property has no
        /// initializer.
        /// </summary>
        public string IdProcesoSCA { get; set; }

        private string _tituloPaso = string.Empty;
        public string TituloPaso
        {
            get { return _tituloPaso; }
            set { SetProperty(ref _tituloPaso, value); }
        }


        private string _instrucciones = string.Empty;
        public string Instrucciones
        {
            get { return _instrucciones; }
            set { SetProperty(ref _instrucciones, value); }
        }


        private string _claveSms = string.Empty;
        public string ClaveSms
        {
            get { return _claveSms; }
            set
            {
                // Raising CanExecuteChanged after the value is stored lets
                // CanExecuteAceptarCommand see the new code. Without it, the accept button keeps
                // its previous enabled state.
                SetProperty(ref _claveSms, value);
                ((IMvxCommand)AceptarCommand)?.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _reenviarSMSFirmaCommand;
        public IMvxAsyncCommand ReenviarSMSFirmaCommand => _reenviarSMSFirmaCommand ?? (_reenviarSMSFirmaCommand = new MvxAsyncCommand(async () => await ExecuteReenviarSMSFirmaCommand()));
        /// <summary>
        /// Retries the process with the stored id. The confirmation alert is shown only when the
        /// retry returns without throwing, and any error skips it and goes to the handler.
        /// </summary>
        private async System.Threading.Tasks.Task ExecuteReenviarSMSFirmaCommand()
        {
            try
            {
                IsBusy = true;
                await _scaManager.ReintentarProceso(IdProcesoSCA, Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca.OperacionSca.ControlDispositivos_Registro);
                await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("MensajeEnvioSMS"), GetLocalizedSharedText("TituloEnvioSMS"));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private IMvxAsyncCommand _aceptarCommand;
        public IMvxAsyncCommand AceptarCommand => _aceptarCommand ?? (_aceptarCommand = new MvxAsyncCommand(async () => await ExecuteAceptarCommand(),
            () => CanExecuteAceptarCommand()));

        /// <summary>
        /// The step itself does not validate the code. It only packs the Flat data, the process id
        /// and the typed code for the next screen, without touching the busy flag.
        /// </summary>
        private async System.Threading.Tasks.Task ExecuteAceptarCommand()
        {
            try
            {
                GestionDispositivosAgregarDispositivoClaveFirmaViewModelArgs args =
                    new GestionDispositivosAgregarDispositivoClaveFirmaViewModelArgs()
                    {
                        Flat = InputParameter?.Flat,
                        IdProcesoSCA = IdProcesoSCA,
                        ClaveSMS = ClaveSms
                    };
                await _navigationService.Navigate<GestionDispositivosAgregarDispositivoClaveFirmaViewModel, GestionDispositivosAgregarDispositivoClaveFirmaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Any non-empty string enables accept. There is no length or digit check, so "1" is
        /// enough.
        /// </summary>
        private bool CanExecuteAceptarCommand()
        {
            return !string.IsNullOrEmpty(ClaveSms);
        }

        private IMvxCommand visualizarClaveSMSCommand;
        public IMvxCommand VisualizarClaveSMSCommand =>
            visualizarClaveSMSCommand ??= new MvxCommand(ExecuteVisualizarClaveSMSCommand);

        /// <summary>
        /// Flips the flag the view binds to for showing or masking the typed code. Each tap inverts
        /// it, starting from false.
        /// </summary>
        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }
        private bool claveSMSVisible;
        public bool ClaveSMSVisible
        {
            get => claveSMSVisible;
            set => SetProperty(ref claveSMSVisible, value);
        }

        /// <summary>
        /// If InputParameter or Flat is null, the origin and transaction values reach the builder
        /// as null.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("control dispositivos", "alta dispositivo seguro", "4 clave sms", "", "", "")
                .WithProductType("control dispositivos")
                .WithProcessStep("4")
                .WithProcessType("operativa cliente")
                .WithProcessName("alta dispositivo seguro")
                .WithProcessStatus("en curso")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithEvent(4, InputParameter?.Flat?.TransactionId)
                .Build();
        }
    }
}

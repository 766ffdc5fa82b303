/*
 * Drives the SMS-confirmation step of a sign-up flow that already has an access key and a signing
 * key, which arrive in AltaTalvotixDirectoClavesFirmaSmsViewModelArgs. On start it refreshes the
 * manager's state, asks the manager to send an SMS code and records an analytics step. The user
 * types the code into ClaveSms, which enables or disables AceptarCommand. Accepting validates the
 * code together with both keys, finalizes onboarding, logs an audit event and navigates to the
 * finished screen with the same keys. ReenviarSmsCommand requests a new code, and backing out asks
 * for confirmation before popping to the root view.
 */
namespace TorteZa.Core.ViewModels
{
    using TorteZa.Core.JaltatixManagers;
    using TorteZa.Core.Services;
    using MvvmCross.Commands;
    using MvvmCross;
    using System;
    using System.Threading.Tasks;
    using Microsoft.Extensions.Logging;

    /// <summary>
    /// Keys chosen on earlier screens; both are sent with the SMS code on validation and forwarded
    /// to the finished screen.
    /// </summary>
    public class AltaTalvotixDirectoClavesFirmaSmsViewModelArgs : BaseViewModelArgs
    {
        public string ClaveAcceso { get; set; }
        public string ClaveFirma { get; set; }
    }
    public class AltaTalvotixDirectoClavesFirmaSmsViewModel : BaseViewModel<AltaTalvotixDirectoClavesFirmaSmsViewModelArgs>
    {
        private readonly IAltaTalvotixDirectoManager _altaTalvotixDirectoManager;
        private readonly INotificationDeviceInfoService _deviceService;

        private string _claveSms;

        public AltaTalvotixDirectoClavesFirmaSmsViewModel()
        {
            _altaTalvotixDirectoManager = Mvx.IoCProvider.Resolve<IAltaTalvotixDirectoManager>();
            _deviceService = Mvx.IoCProvider.Resolve<INotificationDeviceInfoService>();
        }

        /// <summary>
        /// GetEstado runs before the SMS request. If either call throws, the analytics step is
        /// skipped and the error goes to HandleTalvotixError. IsBusy is cleared whether or not the
        /// calls succeed.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await _altaTalvotixDirectoManager.GetEstado();

                await _altaTalvotixDirectoManager.SolicitarClaveSmsCreacionClaves();
                AltaIBDFirmaFlat();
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
        /// <summary>
        /// Returns null; this screen's tracking data is built in AltaIBDFirmaFlat.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        public string ClaveSms
        {
            get { return _claveSms; }
            // SetProperty returns true only when the value actually changes, so AceptarCommand is
            // re-evaluated only on real edits.
            set
            {
                if (SetProperty(ref _claveSms, value))
                {
                    OnClaveSmsChanged();
                }
            }
        }

        private void OnClaveSmsChanged()
        {
            AceptarCommand.RaiseCanExecuteChanged();
        }

        private IMvxAsyncCommand _reenviarSmsCommand;
        public IMvxAsyncCommand ReenviarSmsCommand
        {
            get { _reenviarSmsCommand ??= new MvxAsyncCommand(ExecuteReenviarSmsCommand); return _reenviarSmsCommand; }
        }

        /// <summary>
        /// Sends a fresh code through the same manager call Initialize uses, then shows the
        /// confirmation alert; if the request throws, no alert is shown.
        /// </summary>
        private async Task ExecuteReenviarSmsCommand()
        {
            try
            {
                IsBusy = true;
                await _altaTalvotixDirectoManager.SolicitarClaveSmsCreacionClaves();
                NavigationServiceExtension.ShowAlertDialogAsync(_navigationService, GetLocalizedSharedText("MensajeEnvioSMS"),
                                                   GetLocalizedSharedText("TituloEnvioSMS"),
                                                   "OK");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private IMvxAsyncCommand _aceptarCommand;
        public IMvxAsyncCommand AceptarCommand
        {
            get { _aceptarCommand ??= new MvxAsyncCommand(async () => await ExecuteAceptarCommand(), CanExecuteAceptarCommand); return _aceptarCommand; }
        }

        /// <summary>
        /// Order matters: the code is validated before onboarding is finalized, and any exception
        /// stops the chain, so neither the audit event nor the navigation happens. The audit event
        /// differs by whether App.Usuario is null, and its task is handed to LogExceptions rather
        /// than awaited.
        /// </summary>
        private async Task ExecuteAceptarCommand()
        {
            try
            {
                IsBusy = true;
                await _altaTalvotixDirectoManager.ValidarClaveSmsCreacionClaves(InputParameter.ClaveAcceso, InputParameter.ClaveFirma, ClaveSms);
                await _altaTalvotixDirectoManager.FinalizarProcesoOnboarding();
                await _altaTalvotixDirectoManager.GetEstado();
                if (App.Usuario == null)
                    Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria.EventoAuditoriaEnum.AltaIbercaDirectoFinClave2Sms, "", "00000").LogExceptions();
                else
                    Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria.EventoAuditoriaEnum.AltaIbercaDirectoFinClave3Sms, "", "00000").LogExceptions();

                // Flat is read with a null-conditional, so a missing Flat reaches the next screen
                // as null.
                AltaTalvotixDirectoFinalizadoViewModelArgs finalizadoParams = new AltaTalvotixDirectoFinalizadoViewModelArgs() { Flat = InputParameter?.Flat, ClaveAcceso = InputParameter.ClaveAcceso, ClaveFirma = InputParameter.ClaveFirma };
                await _navigationService.Navigate<AltaTalvotixDirectoFinalizadoViewModel, AltaTalvotixDirectoFinalizadoViewModelArgs>(finalizadoParams);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Any non-empty text enables the command, e.g. "1"; length and format are left to
        /// ValidarClaveSmsCreacionClaves.
        /// </summary>
        private bool CanExecuteAceptarCommand()
        {
            return !string.IsNullOrEmpty(ClaveSms);
        }

        private IMvxCommand visualizarClaveSmSCommand;
        public IMvxCommand VisualizarClaveSmSCommand
        {
            get { visualizarClaveSmSCommand ??= new MvxCommand(ExecuteVisualizarClaveSmSCommand); return visualizarClaveSmSCommand; }
        }

        /// <summary>
        /// Flips ClaveSmSVisible on each run; the setter notifies the view through SetProperty.
        /// </summary>
        private void ExecuteVisualizarClaveSmSCommand()
        {
            ClaveSmSVisible = !ClaveSmSVisible;
        }

        private bool claveSmSVisible;
        public bool ClaveSmSVisible
        {
            get { return claveSmSVisible; }
            set { SetProperty(ref claveSmSVisible, value); }
        }

        /// <summary>
        /// Leaves the flow only when the confirmation dialog returns true; otherwise this screen
        /// stays open with the typed code.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            string descripcion = GetLocalizedSharedText("EstasSeguroDescripcion");
            string titulo = GetLocalizedSharedText("EstasSeguro");
            if (await NavigationServiceExtension.ShowConfirmationDialogAsync(_navigationService, descripcion, 
                titulo,
                GetLocalizedSharedText("Salir"),
                GetLocalizedSharedText("Cancelar")))
            {
                await _navigationService.ChangePresentation(new MvvmCross.Presenters.Hints.MvxPopToRootPresentationHint());
            }
        }

        /// <summary>
        /// Reports analytics step 9 as in progress. Transaction and origin come from
        /// InputParameter.Flat; when Flat is absent those fields are passed as null and the event
        /// receives an empty string.
        /// </summary>
        private void AltaIBDFirmaFlat()
        {
            AdobeAnalyticsService.DataLayerBuilder dataLayer = new AdobeAnalyticsService.DataLayerBuilder();
            dataLayer.WithSubsections("talvotix directo", "alta", "9 validar sms", "", "", "")
                 .WithProcessType("talvotix directo")
                 .WithProcessName("alta")
                 .WithProductName("talvotix directo")
                 .WithTransactionID(InputParameter?.Flat?.TransactionId)
                 .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                 .WithProcessStep("9")
                 .WithProcessStatus("en curso")
                 .WithEvent(9, InputParameter?.Flat?.TransactionId ?? "");

            TrackState(dataLayer.Build());
        }
    }
}

/*
 * Shows the client data declaration document, requires it to be opened before confirmation is
 * enabled, then signs it and moves to the precontractual documentation screen. The optional
 * arguments carry EsAltaParcial, which selects the loading messages and inverts the flag sent to
 * the signing call. While signing runs, a concurrent loop rotates loading texts until the finally
 * block cancels it. Any signing failure leads to a service error screen instead of the shared
 * error handler. Exit and back navigation follow the same confirm, audit, cancel and go-home
 * sequence.
 */
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{

    /// <summary>
    /// When no arguments are supplied, the confirm logic treats the flow as not partial.
    /// </summary>
    public class OnBoardingDocumentacionDeclaracionDatosViewModelArgs
    {
        public bool EsAltaParcial { get; set; }
    }

    public class OnBoardingDocumentacionDeclaracionDatosViewModel : BaseViewModel<OnBoardingDocumentacionDeclaracionDatosViewModelArgs>
    {
        private readonly IFileService _fileService;
        private readonly IOnboardingManager _onBoardingManager;
        private readonly IDocumentManager _documentManager;
        private readonly IEventoManager _eventoManager;
        private DocumentoOnBoardingViewModel? _declaracionDatosCliente;
        private IMvxAsyncCommand? _confirmarCommand;
        private IMvxAsyncCommand? _abrirDocumentoDatosClienteCommand;
        /// <summary>
        /// Copied from the loaded document's Leido flag and set to true after the document is
        /// opened.
        /// </summary>
        private bool documentoLeido;
        private IMvxAsyncCommand? showMensajeEstasSeguroCommand;
        private IMvxAsyncCommand? _ayudaCommand;




        public OnBoardingDocumentacionDeclaracionDatosViewModel(IFileService fileService, IDocumentManager documentManager
            , IOnboardingManager onBoardingManager, IEventoManager eventoManager)
        {
            this._fileService = fileService;
            this._documentManager = documentManager;
            this._onBoardingManager = onBoardingManager;
            this._eventoManager = eventoManager;
        }

        public override async Task Initialize()
        {
            await base.Initialize();


            try
            {
                IsBusyDocumento = true;
                Title = GetLocalizedText("Title");

                await LoadDocumento();


            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);

            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        public DocumentoOnBoardingViewModel? DeclaracionDatosCliente
        {
            get { return _declaracionDatosCliente; }
            set
            {
                SetProperty(ref _declaracionDatosCliente, value);
                // The open command's can-execute depends on this document's bytes, so it is
                // re-evaluated on every assignment.
                AbrirDocumentoDatosClienteCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand ConfirmarCommand
        {
            get
            {
                return _confirmarCommand ??= new MvxAsyncCommand(async () =>
                {
                    await ExecuteConfirmarCommand();
                }, () =>
                {
                    return CanExecuteConfirmarCommand();
                });
            }
        }
        private async Task ExecuteConfirmarCommand()
        {
            CancellationTokenSource? ctsMensaje = null;
            try
            {
                IsBusyDocumento = true;
                ctsMensaje = new CancellationTokenSource();
                // This call is not awaited, so the message rotation runs alongside the signing
                // calls below until the finally block cancels its token.
                IniciarSecuenciaMensajeCargando(ctsMensaje.Token);

                EstadoOnboarding estadodoOnboarding = await Mvx.IoCProvider.Resolve<IOnboardingManager>()!.GetEstado();


                // The audit event is registered before signing, so it is logged even when signing
                // then fails.
                _eventoManager.RegistrarEventoOnboarding(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria.EventoAuditoriaEnum.FIRMA_DOCUMENTACION_DECLARACION_DATOS, "", estadodoOnboarding.Contacto.NumeroDocumento, "").LogExceptions();


                // A null InputParameter counts as not partial. For example, EsAltaParcial true
                // sends false to the signing call, while false or no arguments send true.
                var esAltaParcial = InputParameter is not null && InputParameter.EsAltaParcial;
                await _onBoardingManager.FirmarDocumentacionDeclaracionDatos(!esAltaParcial);

                await _navigationService.Navigate<OnBoardingDocumentacionPrecontractualViewModel>();
            }
            catch (Exception ex)
            {
                // On any failure the onboarding state is fetched again, with the result discarded,
                // before the error screen is opened.
                await _onBoardingManager.GetEstado();

                OnBoardingSobreMiFalloBaseViewModelArgs falloArgs = new OnBoardingSobreMiFalloBaseViewModelArgs { ErrorMessage = GetLocalizedSharedText("MensajeErrorFalloReconocimientoHost") };
                await _navigationService.Navigate<OnBoardingSobreMiErrorServicioReconocimientoViewModel, OnBoardingSobreMiFalloBaseViewModelArgs>(falloArgs);
            }
            finally
            {
                // Cancelling stops the message loop's pending 8-second delay; the source is
                // disposed only after that.
                ctsMensaje?.Cancel();
                ctsMensaje?.Dispose();
                IsBusyDocumento = false;
            }
        }
        private bool CanExecuteConfirmarCommand()
        {
            // Stays disabled until a document is loaded and marked read; a null document yields
            // false.
            return DeclaracionDatosCliente?.Leido ?? false;
        }

        public IMvxAsyncCommand AbrirDocumentoDatosClienteCommand
        {
            get
            {
                return _abrirDocumentoDatosClienteCommand ??= new MvxAsyncCommand(async () =>
                {
                    await ExecuteAbrirDocumentoDatosClienteCommand();
                }, () =>
                {
                    return CanExecuteAbrirDocumentoDatosClienteCommand();
                });
            }
        }
        private async Task ExecuteAbrirDocumentoDatosClienteCommand()
        {
            try
            {
                IsBusyDocumento = true;







                // The file name gets the current date prefix in ddMMyyyy form plus an underscore,
                // giving a name of the form ddMMyyyy_Nombre.
                await _documentManager.OpenPdf(DeclaracionDatosCliente!.Documento, DateTime.Now.ToString("ddMMyyyy") + "_" + DeclaracionDatosCliente.Nombre, DeclaracionDatosCliente.Title);

                // The method waits 500 ms after OpenPdf returns before marking the document read
                // and enabling confirmation.
                await Task.Delay(500);

                DeclaracionDatosCliente.Leido = true;
                this.DocumentoLeido = true;
                // Confirm's can-execute reads Leido, so it has to be re-checked after the flag
                // changes.
                ConfirmarCommand.RaiseCanExecuteChanged();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);

            }
            finally
            {
                IsBusyDocumento = false;
            }
        }
        private bool CanExecuteAbrirDocumentoDatosClienteCommand()
        {
            // Enabled only when the document has a non-null, non-empty byte array.
            return DeclaracionDatosCliente?.Documento != null && DeclaracionDatosCliente.Documento.Length > 0;
        }

        private async Task LoadDocumento()
        {
            var estado = await _onBoardingManager.GetEstado();
            // The document is requested only when the state has Documentacion; otherwise it stays
            // null, and both the open and confirm commands stay disabled.
            if (estado?.Documentacion is not null)
            {
                DeclaracionDatosCliente = await _onBoardingManager.GetDocumentoDeclaracionDatos();
                DocumentoLeido = DeclaracionDatosCliente.Leido;
            }

        }

        /// <summary>
        /// Shows each message once, switching every 8 seconds: a partial signup has one text,
        /// otherwise three appear at 0, 8 and 16 seconds. The last text remains until the loop
        /// ends. Cancelling the token makes Task.Delay throw an OperationCanceledException.
        /// </summary>
        public async Task IniciarSecuenciaMensajeCargando(CancellationToken ct)
        {
            string[] mensajes;
            // The ! assumes arguments were supplied, unlike the null-tolerant check in
            // ExecuteConfirmarCommand.
            if (InputParameter!.EsAltaParcial)
            {
                mensajes =
                [
                    GetLocalizedText("GenerandoAltaBancaOnlie")
                ];
            }
            else
            {
                mensajes =
                [
                    GetLocalizedText("GenerandoAltaCuenta"),
                GetLocalizedText("GenerandoAltaTarjeta"),
                GetLocalizedText("GenerandoAltaBancaOnlie"),
            ];
            }

            int index = 0;
            while (!ct.IsCancellationRequested && index < mensajes.Length)
            {
                CargandoStr = mensajes[index];
                index++;
                await Task.Delay(TimeSpan.FromSeconds(8), ct);
            }
        }

        public bool DocumentoLeido
        {
            get { return documentoLeido; }
            set { SetProperty(ref documentoLeido, value); }
        }
        public IMvxAsyncCommand ShowMensajeEstasSeguroCommand
        {
            get
            {
                // No can-execute delegate is given, so the exit command is always enabled.
                return showMensajeEstasSeguroCommand ??= new MvxAsyncCommand(ExecuteShowMensajeEstasSeguroCommand);
            }
        }

        private async Task ExecuteShowMensajeEstasSeguroCommand()
        {
            // Only a confirmed dialog proceeds; cancelling it leaves the user on this screen.
            if (await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedSharedText("EstasSeguroDescripcion"), GetLocalizedSharedText("EstasSeguro"), GetLocalizedSharedText("Salir"), GetLocalizedSharedText("Cancelar")))
            {
                try
                {
                IOnboardingManager _onBoardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>()!;
                var estadoOnBoarding = await Mvx.IoCProvider.Resolve<IOnboardingManager>()!.GetEstado();
                // The audit call is not awaited; its task goes to LogExceptions, and the document
                // number comes from the freshly fetched state.
                Mvx.IoCProvider.Resolve<IEventoManager>()!.RegistrarEventoOnboarding(EventoAuditoriaEnum.LOGUOUT_CLIENTE, "", estadoOnBoarding.Contacto.NumeroDocumento, "").LogExceptions();
                // If cancelling throws, the navigation to the public home is skipped and the error
                // handler runs instead.
                await _onBoardingManager.CancelarProceso();
                RequestNavigateToHomePublica(false);
                }
                catch (Exception ex)
                {
                    await HandleTalvotixError(ex, false);
                }
            }
        }


        public IMvxAsyncCommand AyudaCommand
        {
            get
            {
                return _ayudaCommand ??= new MvxAsyncCommand(async () =>
                {
                    await ExecuteAyudaCommand();
                });
            }
        }

        private async Task ExecuteAyudaCommand()
        {
            try
            {
                await _navigationService.Navigate<OnBoardingAyudaViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        public override async Task OnBackNavigation()
        {
            // The system back action is routed to the exit confirmation instead of returning to
            // the previous screen.
            await ExecuteShowMensajeEstasSeguroCommand();
        }
    }
}

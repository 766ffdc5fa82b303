/*
 * Runs the signing step of editing a prepaid card in the card book. Initialize starts the
 * operation on the server through the card manager and stores the start response. On success it
 * builds a FirmaIdentidadViewModel that drives the identity check, with that widget's buttons
 * wired back to this class's commands. Signing hands the widget's result to OnFinalizarFirmarOk,
 * which finishes the operation using the stored operation id and routes to the confirmation or
 * error screen. A confirmed cancel first reports the operation as cancelled through the same
 * finish call, then closes the wizard.
 */
using Duende.IdentityModel.OidcClient;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using TorteZa.Core.Models.Jaltatix.Firma;
using Microsoft.Extensions.Logging;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries the card item being edited. Its Id, Nombre, NumeroTarjeta and Alias make up the
    /// start request.
    /// </summary>
    public class AgendaTarjetasEditarFirmaViewModelArgs : BaseViewModelArgs
    {
        public AgendaTarjetasItemViewModel AgendaTarjeta { get; set; }
    }
    public class AgendaTarjetasEditarFirmaViewModel : BaseReturnableWizardViewModel<AgendaTarjetasEditarFirmaViewModelArgs>
    {
        /// <summary>
        /// Kept from InicializarOperacion because OnFinalizarFirmarOk reads its IdOperacion, so the
        /// start call must have filled it before signing finishes.
        /// </summary>
        private IniciarOperacionResponse responseIniciar;
        private readonly IAgendaTarjetasManager _agendasTarjetasManager;

        private FirmaIdentidadViewModel _firma;
        private IMvxAsyncCommand _firmarCommand;
        private IMvxCommand visualizarClaveFirmaCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        /// <summary>
        /// Both key fields start hidden, and the Visualizar commands flip these flags.
        /// </summary>
        private bool claveFirmaVisible = false;
        private bool claveSMSVisible = false;
        private IMvxAsyncCommand _reenviarSMSCommand;

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public AgendaTarjetasEditarFirmaViewModel(IAgendaTarjetasManager agendasTarjetasManager) : base()
        {
            _agendasTarjetasManager = agendasTarjetasManager;
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // An exception from the start call goes to HandleTalvotixError below. An error
                // flag in the response instead navigates to the error screen inside
                // InicializarOperacion.
                await InicializarOperacion();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, nombreOperacion: "Client Operation", descripcion: "", numero: -1, url: "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        public FirmaIdentidadViewModel Firma { get { return _firma; } set { SetProperty(ref _firma, value); } }
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(ExecuteFirmarCommand, CanExecuteFirmarCommand));
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                // Firma.Firmar returns the data needed to finish the operation, or null. On null
                // nothing else happens and the finally block clears the busy flag.
                var operacionFirmaFinalizar = await Firma.Firmar();
                if (operacionFirmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException fex)
            {
                _log.LogDebug("Error firmando " + fex.Message);
                await Firma.OnFinalizarFirmarError(async () =>
                {
                    await _agendasTarjetasManager.FinalizarOperacionModificarTarjetaPrepago(fex.OperacionFirmaFinalizar.ToServiceRequest());
                }, Title);
                // These returns still run the finally block, so IsBusy is cleared on every path.
                return;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false, nombreOperacion: "Client Operation", descripcion: "", numero: -1, url: "https://www.banco.example/forms/informacion");
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Returns false while Firma is null, as after a start that reported an error. Once the
        /// widget exists, its own CanExecuteFirmar decides.
        /// </summary>
        private bool CanExecuteFirmarCommand() => Firma != null && Firma.CanExecuteFirmar();
        /// <summary>
        /// Starts the server operation and prepares the signing widget. Initialize calls it inside
        /// its try block, so exceptions thrown here reach that handler.
        /// </summary>
        public async Task InicializarOperacion()
        {
            var request = new IniciarOperacionModificarTarjetaPrepagoRequest() 
            {
                Id=InputParameter.AgendaTarjeta.Id,
                Nombre=InputParameter.AgendaTarjeta.Nombre,
                NumeroTarjeta=InputParameter.AgendaTarjeta.NumeroTarjeta,
                Alias=InputParameter.AgendaTarjeta.Alias
            };
            responseIniciar = await _agendasTarjetasManager.IniciarOperacionModificarTarjetasPrepago(request);
            // When the error flag is set, the user goes to the error screen with the holder name
            // and card number, and Firma stays null.
            if (responseIniciar.Error)
            {
                var errorParam = new AgendaTarjetasEditarErrorViewModelArgs
                {
                    TitularTarjeta=InputParameter?.AgendaTarjeta.Nombre,
                    NumeroTarjeta = InputParameter?.AgendaTarjeta.NumeroTarjeta
                };
                await _navigationService.Navigate<AgendaTarjetasEditarErrorViewModel, AgendaTarjetasEditarErrorViewModelArgs>(errorParam);
            }
            else
            {
                // Only the error flag, message and signing URL are passed to the widget. Error is
                // always false on this branch.
                var ret = new OperacionFirmaIniciar
                {
                    Error = responseIniciar.Error,
                    Mensaje = responseIniciar.Mensaje,
                    UrlFirma = responseIniciar.UrlFirma
                };
                Firma = FirmaIdentidadViewModel.GetInstance(ret, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // Assigning this class's commands to the widget makes its sign and resend buttons
                // run ExecuteFirmarCommand and ExecuteReenviarSMSCommand, where the busy state and
                // errors are handled.
                Firma.FirmarCommand = FirmarCommand;
                Firma.ReenviarSMSCommand = ReenviarSMSCommand;
                await Firma.InicializarFirma();
            }
        }
        /// <summary>
        /// Finishes the operation with the widget's error code, error text, second factor and
        /// token, plus the operation id from the start response, then routes by the result.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                var request = new FinalizarOperacionRequest 
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };
                var response = await _agendasTarjetasManager.FinalizarOperacionModificarTarjetaPrepago(request);
                // A null response counts as a failure, just like a set error flag, so both lead to
                // the error screen.
                if (response != null && !response.Error)
                {
                    var param = new AgendaTarjetasEditarConfirmacionViewModelArgs
                    {
                        AgendaTarjeta=InputParameter?.AgendaTarjeta,
                        Justificante = response.Justificante,
                        NombreJustificante = response.NombreDocumento
                    };
                    await _navigationService.Navigate<AgendaTarjetasEditarConfirmacionViewModel, AgendaTarjetasEditarConfirmacionViewModelArgs>(param);
                }
                else
                {
                    var param = new AgendaTarjetasEditarErrorViewModelArgs
                    {
                        TitularTarjeta = InputParameter?.AgendaTarjeta.Nombre,
                        NumeroTarjeta = InputParameter?.AgendaTarjeta.NumeroTarjeta
                    };
                    await _navigationService.Navigate<AgendaTarjetasEditarErrorViewModel, AgendaTarjetasEditarErrorViewModelArgs>(param);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false, nombreOperacion: "Client Operation", descripcion: "", numero: -1, url: "https://www.banco.example/forms/informacion");
            }
            finally
            {
                // When this runs from ExecuteFirmarCommand, IsBusy is cleared here first and again
                // in that command's finally block.
                IsBusy = false;
            }
        }

        /// <summary>
        /// Created lazily like the other commands, but with no can-execute check, so the toggle is
        /// always available.
        /// </summary>
        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));
        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));
        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        public bool ClaveFirmaVisible { get { return claveFirmaVisible; } set { SetProperty(ref claveFirmaVisible, value); } }
        public bool ClaveSMSVisible { get { return claveSMSVisible; } set { SetProperty(ref claveSMSVisible, value); } }
        public IMvxAsyncCommand ReenviarSMSCommand => _reenviarSMSCommand ?? (_reenviarSMSCommand = new MvxAsyncCommand(ExecuteReenviarSMSCommand, CanExecuteReenviarSMSCommand));
        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                await Task.Delay(100);
                // The resend is delegated to the signing widget. Failures keep the user on this
                // screen because navigateBack is false.
                await Firma.ReenviarSMS();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false, nombreOperacion: "Client Operation", descripcion: "", numero: -1, url: "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }
        private bool CanExecuteReenviarSMSCommand() => true;
        public async override Task OnBackNavigation()
        {
            // IsNonReturnableCheckpoint is true for this class, so a back request goes to the
            // cancel confirmation below. The other branch would notify the cancel and close only
            // this screen.
            if (IsNonReturnableCheckpoint)
            {
                await OnCancelRequested();
            }
            else
            {
                await NotificarCancelacionFirma();
                await _navigationService.Close(this);
            }
        }

        public async override Task<bool> OnCancelRequested()
        {

            // Shows the shared wizard cancel dialog with localized message, title and yes/no
            // labels. Only a yes answer continues.
            bool shouldCancel = await RequestCancelConfirmationFromUser(
                GetLocalizedSharedText("WizardCancelMessage"),
                GetLocalizedSharedText("WizardCancelTitle"),
                GetLocalizedSharedText("WizardCancelYes"),
                GetLocalizedSharedText("WizardCancelNo")
            );
            if (shouldCancel)
            {
                // The cancel is reported before the wizard closes. The method returns whatever
                // ChangePresentation reports, while declining returns false and leaves the screen
                // open.
                await NotificarCancelacionFirma();
                return await _navigationService.ChangePresentation(new CloseWizardPresentationHint(animated: false), CancellationToken.None);
            }
            return false;
        }
        private async Task NotificarCancelacionFirma()
        {
            // A notice is sent only when the widget has a non-blank operation id. With no widget,
            // as after a failed start, or with a blank id, nothing is sent.
            if (!string.IsNullOrWhiteSpace(Firma?.IdOperacion))
            {
                // The request carries only the manual-cancel error code and the operation id.
                // ToServiceRequest converts it for the same finish call that a normal signing
                // uses.
                var request = new OperacionFirmaFinalizar
                {
                    ErrorCode = FirmaConstants.ErrorFirmaCanceladaManualmente,
                    OperacionId = Firma.IdOperacion
                };
                await _agendasTarjetasManager.FinalizarOperacionModificarTarjetaPrepago(request.ToServiceRequest());
            }
        }
    }
}

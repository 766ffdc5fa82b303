/*
 * Runs the signed removal of a saved prepaid card. Initialize starts the removal on the server
 * through IAgendaTarjetasManager. On an error response it navigates to the error screen; otherwise
 * it builds a FirmaIdentidadViewModel from the returned signing URL and hands it this screen's
 * sign and resend commands. FirmarCommand asks that view model to sign, then finalizes the
 * operation with the id kept in responseIniciar and routes to the confirmation or error screen
 * depending on the result. A signing exception and a confirmed user cancellation also call the
 * finalize operation, so the started operation is closed on those paths as well.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Models.Jaltatix.Firma;
using TorteZa.Core.Presenters;
using TorteZa.Core.JaltatixManagers;
using MvvmCross.Commands;
using Microsoft.Extensions.Logging;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class AgendaTarjetasEliminarFirmaViewModelArgs : BaseViewModelArgs
    {
        public AgendaTarjetasItemViewModel AgendaTarjeta { get; set; }
    }
    public class AgendaTarjetasEliminarFirmaViewModel : BaseReturnableWizardViewModel<AgendaTarjetasEliminarFirmaViewModelArgs>
    {
        /// <summary>
        /// Response from starting the removal. Its IdOperacion is needed to finalize, so
        /// InicializarOperacion has to run before OnFinalizarFirmarOk.
        /// </summary>
        private IniciarOperacionResponse responseIniciar;
        private readonly IAgendaTarjetasManager _agendasTarjetasManager;
        /// <summary>
        /// Null until the start call succeeds, which keeps FirmarCommand disabled.
        /// </summary>
        private FirmaIdentidadViewModel _firma;
        private IMvxAsyncCommand _firmarCommand;
        private IMvxCommand visualizarClaveFirmaCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        private bool claveFirmaVisible;
        private bool claveSMSVisible;
        private IMvxAsyncCommand _reenviarSMSCommand;
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;        

        public AgendaTarjetasEliminarFirmaViewModel(IAgendaTarjetasManager agendasTarjetasManager)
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
                await this.InicializarOperacion();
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

        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }

        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand()));
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                // A null result leaves the user on this screen without finalizing.
                var resFirmarOperacion = await this.Firma.Firmar();
                if (resFirmarOperacion != null)
                    await this.OnFinalizarFirmarOk(resFirmarOperacion);
            }
            catch (FirmaIdentidadException fex)
            {
                _log.LogDebug("Error firmando " + fex.Message);
                // A signing failure still finalizes the operation, using the request data carried
                // by the exception. Firma.OnFinalizarFirmarError receives that call as a delegate,
                // together with the title.
                await Firma.OnFinalizarFirmarError(async () => await _agendasTarjetasManager.FinalizarOperacionBajaTarjetaPrepago(fex.OperacionFirmaFinalizar.ToServiceRequest()), Title);
                return;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
                return;
            }
            finally
            {
                // Runs after OnFinalizarFirmarOk, which also clears IsBusy in its own finally.
                IsBusy = false;
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            // Disabled until InicializarOperacion has created Firma; after that it defers to
            // Firma's own readiness check.
            return Firma != null && Firma.CanExecuteFirmar();
        }

        public async Task InicializarOperacion()
        {
            // The request copies the id, holder, alias and number of the card being removed.
            var request = new IniciarOperacionBajaTarjetaPrepagoRequest
            {
                IdRegistroAgendaTarjetaPrepago = InputParameter.AgendaTarjeta.Id,
                Nombre = InputParameter.AgendaTarjeta.Nombre,
                Alias = InputParameter.AgendaTarjeta.Alias,
                NumeroTarjeta = InputParameter.AgendaTarjeta.NumeroTarjeta
            };
            responseIniciar = await _agendasTarjetasManager.IniciarOperacionBajaTarjetaPrepago(request);
            // An error response goes straight to the error screen and leaves Firma null.
            if (responseIniciar.Error)
            {
                var viewModelArgs = new AgendaTarjetasEliminarErrorViewModelArgs
                {
                    TitularTarjeta = InputParameter?.AgendaTarjeta.Nombre,
                    NumeroTarjeta = InputParameter?.AgendaTarjeta.NumeroTarjeta
                };

                await this._navigationService.Navigate<AgendaTarjetasEliminarErrorViewModel, AgendaTarjetasEliminarErrorViewModelArgs>(viewModelArgs);
            }
            else
            {
                // Error is false on this branch, so only the message and signing URL carry
                // information.
                var operacionFirmaIniciar = new OperacionFirmaIniciar
                {
                    Error = responseIniciar.Error,
                    Mensaje = responseIniciar.Mensaje,
                    UrlFirma = responseIniciar.UrlFirma
                };
                Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // Firma gets this screen's commands, so its view triggers the sign and resend
                // logic defined here.
                Firma.FirmarCommand = this.FirmarCommand;
                Firma.ReenviarSMSCommand = this.ReenviarSMSCommand;
                await this.Firma.InicializarFirma();
            }
        }

        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                // OperacionId comes from the start response, not from the signing result.
                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };
                var response = await _agendasTarjetasManager.FinalizarOperacionBajaTarjetaPrepago(request);
                // A null response is treated as a failure, the same as a set error flag.
                if (response != null && !response.Error)
                {
                    // The receipt bytes and document name from the finalize response go on to the
                    // confirmation screen.
                    var viewModelArgs = new AgendaTarjetasEliminarConfirmacionViewModelArgs()
                    {
                        AgendaTarjeta = this.InputParameter?.AgendaTarjeta,
                        Justificante = response.Justificante,
                        NombreJustificante = response.NombreDocumento
                    };
                    await this._navigationService.Navigate<AgendaTarjetasEliminarConfirmacionViewModel, AgendaTarjetasEliminarConfirmacionViewModelArgs>(viewModelArgs);
                }
                else
                {
                    var viewModelArgs = new AgendaTarjetasEliminarErrorViewModelArgs
                    {
                        TitularTarjeta = this.InputParameter?.AgendaTarjeta.Nombre,
                        NumeroTarjeta = this.InputParameter?.AgendaTarjeta.NumeroTarjeta
                    };
                    await this._navigationService.Navigate<AgendaTarjetasEliminarErrorViewModel, AgendaTarjetasEliminarErrorViewModelArgs>(viewModelArgs);
                }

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
        /// Toggles whether the signing key is shown. It is a plain command with no CanExecute, so
        /// it is always enabled.
        /// </summary>
        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(this.ExecuteVisualizarClaveFirmaCommand));
        private void ExecuteVisualizarClaveFirmaCommand()
        {
            this.ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(this.ExecuteVisualizarClaveSMSCommand));
        private void ExecuteVisualizarClaveSMSCommand()
        {
            this.ClaveSMSVisible = !ClaveSMSVisible;
        }

        public bool ClaveFirmaVisible
        {
            get { return claveFirmaVisible; }
            set { SetProperty(ref claveFirmaVisible, value); }
        }

        public bool ClaveSMSVisible
        {
            get { return claveSMSVisible; }
            set { SetProperty(ref claveSMSVisible, value); }
        }

        public IMvxAsyncCommand ReenviarSMSCommand => _reenviarSMSCommand ?? (_reenviarSMSCommand = new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand(), () => CanExecuteReenviarSMSCommand()));

        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                await Task.Delay(100); //Lo necesitamos para que le de tiempo a cambiar el texto de <<Volver a enviar SMS>> a <<Espera 30 segundos...>>, puesto que <<await ReenviarSMS()>> es lento.
                await this.Firma.ReenviarSMS();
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

        private bool CanExecuteReenviarSMSCommand()
        {
            return true;
        }

        public override async Task OnBackNavigation()
        {
            // IsNonReturnableCheckpoint is true for this screen, so back navigation goes through
            // the cancel confirmation.
            if (IsNonReturnableCheckpoint)
                await OnCancelRequested();
            else
            {
                await NotificarCancelacionFirma();
                await this._navigationService.Close(this);
            }
        }

        public override async Task<bool> OnCancelRequested()
        {
            bool cancelConfirmed = await RequestCancelConfirmationFromUser(
                 GetLocalizedSharedText("WizardCancelMessage"),
                 GetLocalizedSharedText("WizardCancelTitle"),
                 GetLocalizedSharedText("WizardCancelYes"),
                 GetLocalizedSharedText("WizardCancelNo"));

            // Only after confirmation is the operation finalized as cancelled and the wizard
            // closed. A refusal returns false and keeps the user here.
            if (cancelConfirmed)
            {
                await NotificarCancelacionFirma();
                var cancelled = await this._navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
                return cancelled;
            }

            return false;
        }

        private async Task NotificarCancelacionFirma()
        {
            // Notifies only when signing produced an operation id. If Firma is null or has no id,
            // nothing is sent.
            if (!string.IsNullOrWhiteSpace(Firma?.IdOperacion))
            {
                // The finalize call carries the manual-cancel error code together with the
                // operation id.
                var request = new OperacionFirmaFinalizar
                {
                    ErrorCode = FirmaConstants.ErrorFirmaCanceladaManualmente,
                    OperacionId = Firma.IdOperacion,
                };
                await _agendasTarjetasManager.FinalizarOperacionBajaTarjetaPrepago(request.ToServiceRequest());
            }
        }
    }
}

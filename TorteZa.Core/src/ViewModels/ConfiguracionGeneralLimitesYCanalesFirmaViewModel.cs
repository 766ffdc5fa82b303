using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Models.Jaltatix.Firma;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    #region Argumentos

    public class ConfiguracionGeneralLimitesYCanalesFirmaViewModelArgs : BaseViewModelArgs
    {
        public OperacionFirmaIniciar OperacionFirmaIniciar { get; set; }
    }

    #endregion

    /// <summary>
    /// Vista con resumen de operación previa a la confirmación de los nuevos límites.
    /// </summary>
    public class ConfiguracionGeneralLimitesYCanalesFirmaViewModel : BaseReturnableWizardViewModel<ConfiguracionGeneralLimitesYCanalesFirmaViewModelArgs>
    {
        #region Propiedades privadas

        private FirmaIdentidadViewModel _firma;
        private IMvxAsyncCommand _firmarCommand;
        private IMvxCommand visualizarClaveFirmaCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        private IMvxAsyncCommand _reenviarSMSCommand;

        private bool claveFirmaVisible;
        private bool claveSMSVisible;

        #endregion

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public ConfiguracionGeneralLimitesYCanalesFirmaViewModel() : base()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await InicializarOperacion();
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

        #region Propiedades públicas

        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            set { SetProperty(ref _firma, value); }
        }

        #endregion

        #region Firmar Command

        /// <summary>
        /// Comando de firmar
        /// </summary>
        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                return _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(
                    async () => { await ExecuteFirmarCommand(); },
                    () => { return CanExecuteFirmarCommand(); }
                ));
            }
        }

        /// <summary>
        /// Ejecución del comando firmar
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                // A null result means signing did not finish, and the user stays on this screen
                // with no navigation.
                var operacionFirmaFinalizar = await Firma.Firmar();
                if (operacionFirmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException ex)
            {
                _log.LogDebug("Error firmando " + ex.Message);

                // A signing failure is reported through the profiling manager, using the error
                // code from the exception and this screen's operation id.
                IPerfiladoManager perfiladoManager = Mvx.IoCProvider.Resolve<IPerfiladoManager>();

                OperacionFirmaFinalizar opFinaliza = new OperacionFirmaFinalizar()
                {
                    ErrorCode = ex.OperacionFirmaFinalizar.ErrorCode,
                    OperacionId = this.Firma.IdOperacion
                };

                // The signing control receives the closing call as a callback, plus the screen
                // title for whatever it shows.
                await Firma.OnFinalizarFirmarError(async () =>
                {
                    await perfiladoManager.FinalizarModificarLimites(opFinaliza.ToServiceRequest());
                }, Title);
                // Returning inside the catch still runs the finally block, so the busy flag is
                // reset.
                return;
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        /// <summary>
        /// Validación del comando firmar
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            // Stays disabled until InicializarOperacion has created Firma.
            return Firma != null && Firma.CanExecuteFirmar();
        }

        #endregion

        #region Métodos Privados

        /// <summary>
        /// Inicializa Operacion Firma
        /// </summary>
        public async Task InicializarOperacion()
        {
            // The commands are assigned before InicializarFirma, so the signing control works with
            // this screen's Firmar and ReenviarSMS logic. An empty or missing
            // OperacionFirmaIniciar fails here and goes to HandleTalvotixError with the extra true
            // flag.
            Firma = FirmaIdentidadViewModel.GetInstance(InputParameter.OperacionFirmaIniciar, GetLocalizedText("Confirmar"), GetLocalizedText("Firma"));
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;
            await Firma.InicializarFirma();
        }

        /// <summary>
        /// Método que recibe la finalización del proceso de firma
        /// </summary>
        /// <param name="operacionFirmaFinalizar"></param>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                IPerfiladoManager perfiladoManager = Mvx.IoCProvider.Resolve<IPerfiladoManager>();
                FinalizarOperacionRequest t = operacionFirmaFinalizar.ToServiceRequest();

                FinalizarModificarLimitesResponse response = await perfiladoManager.FinalizarModificarLimites(t);

                // The cached products file is cleared before the result is checked, so this
                // happens on both the error and the success path.
                await Mvx.IoCProvider.Resolve<ICacheService>().ClearPrivateData("productos.txt");

                // Only Error == 1 counts as failure. Any other value continues to the confirmation
                // screen.
                if (response.Error == 1)
                {
                    await _navigationService.Navigate<ConfiguracionGeneralLimitesYCanalesErrorViewModel, ConfiguracionGeneralLimitesYCanalesErrorViewModelArgs>(
                        new ConfiguracionGeneralLimitesYCanalesErrorViewModelArgs() { MensajeError = response.Mensaje });
                    return;
                }

                // Private data is deleted only on the success path. If the file service cannot be
                // resolved and comes back null, this step is skipped.
                Mvx.IoCProvider.Resolve<IFileService>()?.DeletePrivateData();
                await _navigationService.Navigate<ConfiguracionGeneralLimitesYCanalesConfirmacionViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Mostramos popup de confirmación
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> OnCancelRequested()
        {
            // Nothing is sent to the server unless the user confirms the cancel dialog.
            bool si = await _navigationService.ShowConfirmationDialogAsync(GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"),
                GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo"), textMensajeAligment: TextMensajeAligment.Left);
            if (si)
            {
                // The backend is told only when an operation id exists. Without one there is
                // nothing to close, and the wizard just shuts.
                if (!string.IsNullOrWhiteSpace(Firma?.IdOperacion))
                {
                    try
                    {
                        // The cancellation is recorded as a manual cancel so the pending limits
                        // operation is closed on the server.
                        OperacionFirmaFinalizar operacionFinaliza = new()
                        {
                            ErrorCode = FirmaConstants.ErrorFirmaCanceladaManualmente,
                            OperacionId = Firma.IdOperacion
                        };

                        IPerfiladoManager perfiladoManager = Mvx.IoCProvider.Resolve<IPerfiladoManager>();

                        FinalizarOperacionRequest t = operacionFinaliza.ToServiceRequest();
                        await perfiladoManager.FinalizarModificarLimites(t);
                    }
                    catch
                    {
                        //Manejamos el posible error, pero no hacemos nada. El dialogo sigue cerrando.
                    }
                }
                // Reached even when reporting the cancel failed. The caller gets the result of
                // closing the wizard, and false when the user declines.
                return await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
            }
            else
            {
                return false;
            }
        }

        #endregion

        /// <summary>
        /// Comando para visualizar la clave.
        /// </summary>
        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get { return visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand)); }
        }

        /// <summary>
        /// Ejecuta el comando para visualizar la clave.
        /// </summary>
        private void ExecuteVisualizarClaveFirmaCommand()
        {
            // Toggles whether the signing key is shown in plain text. ClaveSMSVisible works the
            // same way for the SMS code.
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        /// <summary>
        /// Comando para visualizar la clave.
        /// </summary>
        public IMvxCommand VisualizarClaveSMSCommand
        {
            get { return visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand)); }
        }

        /// <summary>
        /// Ejecuta el comando para visualizar la clave.
        /// </summary>
        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        /// <summary>
        /// Comando reenvio SMS
        /// </summary>
        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get
            {
                return _reenviarSMSCommand ?? (_reenviarSMSCommand = new MvxAsyncCommand(
                    async () => { await ExecuteReenviarSMSCommand(); },
                    () => { return CanExecuteReenviarSMSCommand(); }
                ));
            }
        }

        /// <summary>
        /// Ejecución del comando reenviar SMS
        /// </summary>
        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                // The short pause lets the busy indicator appear before the resend call starts.
                await Task.Delay(100);//No ha dado tiempo a mostrarse el buzy, le damos margen

                await Firma.ReenviarSMS();
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        /// <summary>
        /// Validación del comando reenviar SMS
        /// </summary>
        private bool CanExecuteReenviarSMSCommand()
        {
            return true;
        }

        #region Propiedades públicas

        /// <summary>
        /// Indica si se visualiza la clave o no.
        /// </summary>
        public bool ClaveFirmaVisible
        {
            get { return claveFirmaVisible; }
            set { SetProperty(ref claveFirmaVisible, value); }
        }

        /// <summary>
        /// Indica si se visualiza la clave o no.
        /// </summary>
        public bool ClaveSMSVisible
        {
            get { return claveSMSVisible; }
            set { SetProperty(ref claveSMSVisible, value); }
        }

        #endregion

    }
}

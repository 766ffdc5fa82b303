/*
 * Runs the SMS signature step of a GDPR preferences change under SCA. Initialize starts the
 * operation from the P1 purpose passed in and stores the start response. FirmarCommand later sends
 * that response's process and operation ids together with the SMS key the user typed. An Error
 * state from the finish call shows the response text in an alert and keeps the user on this
 * screen; any other state navigates to the confirmation screen with the returned receipt
 * reference. The resend command starts the operation again and replaces the stored start response,
 * so a later signature uses the newest ids.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Gdpr;
using TorteZa.Core.JaltatixManagers.Gdpr;
using Microsoft.Maui.ApplicationModel;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class GdprModificacionFinalidadesPseFirmaViewModelArgs : BaseViewModelArgs
    {
        public List<GdprFinalidadViewModel> Finalidades { get; internal set; }
    }

    public class GdprModificacionFinalidadesPseFirmaViewModel : BaseReturnableWizardViewModel<GdprModificacionFinalidadesPseFirmaViewModelArgs>
    {
        /// <summary>
        /// Assigned by each InicializarOperacionFirma call and read by ExecuteFirmarCommand; if no
        /// start has succeeded it is still null, and the resulting exception is caught there.
        /// </summary>
        private IniciarScaActualizarGdprUsuarioPseResponse responseIniciar;

        protected override bool IsNonReturnableCheckpoint => false;

        /// <summary>
        /// Indica si se quiere mostrar la X de cerrar en la toolbar superior que será visible cuando se navegue hacia atrás
        /// </summary>
        public override bool UsarAspaParaCancelar => true;


        //Configurar GDPR bajo SCA
        public GdprModificacionFinalidadesPseFirmaViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                #region Textos
                Title = GetLocalizedText("Title");
                #endregion

                #region Comprobar Segundo Factor

                await InicializarOperacionFirma();

                #endregion

            }
            catch (Exception ex)
            {
                // Unlike the other handlers in this class, a failed start is reported with true as
                // the second argument.
                await this.HandleTalvotixError(ex, true);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        /// <summary>
        /// Builds a single clause, RecibirPublicidadTalvotix, whose acceptance is copied from the
        /// purpose with key P1. That purpose must exist and have a non-null Aceptado, otherwise
        /// FirstOrDefault or Value throws. Validation is by SMS and the creator name is the current
        /// user's full name.
        /// </summary>
        private async Task InicializarOperacionFirma()
        {
            var request = new IniciarScaActualizarGdprUsuarioPseRequest()
            {
                Clausulas = new List<ClausulaDto>()
                {
                  new ClausulaDto()
                   {
                       Aceptada = InputParameter.Finalidades.FirstOrDefault(f => f.Key == "P1").Aceptado.Value,
                       Identificador = "RecibirPublicidadTalvotix"
                   }
                },
                TipoValidacion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca.TipoCampoSca.Sms,
                NombreCreador = App.Usuario.NombreCompleto
            };

            responseIniciar = await Mvx.IoCProvider.Resolve<IGdprPseManager>().IniciarActualizacionGdprPse(request);
        }

        private IMvxAsyncCommand _firmarCommand;
        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                _firmarCommand = _firmarCommand ?? new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand());
                return _firmarCommand;
            }
        }

        private async Task ExecuteFirmarCommand()
        {

            try
            {
                this.IsBusy = true;

                var request = new FinalizarScaActualizarGdprUsuarioPseRequest()
                {
                    ClaveSms = this.ClaveSms,
                    IdProcesoSca = responseIniciar.IdProcesoSca,
                    OperacionId = responseIniciar.IdOperacion,
                    TipoValidacion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca.TipoCampoSca.Sms
                };

                var response = await Mvx.IoCProvider.Resolve<IGdprPseManager>().FinalizarActualizacionGdprPse(request);

                // An Error state does not throw; the response text is shown with an Ok button and
                // the method returns, leaving ClaveSms in place so the user can retry or resend.
                if (response.Estado == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca.EstadoProcesoSca.Error)
                {
                    await _navigationService.ShowAlertDialogAsync(response.Texto, "", "Ok");
                    return;
                }

                // EsCorroboracion is left false, so the confirmation screen queries the consent
                // receipt and shows the confirmation texts.
                var argumentos = new GdprConfirmacionFinalidadesPseViewModelArgs()
                {
                    IdHistorico = response.CodReferenciaJustificante
                };

                await _navigationService.Navigate<GdprConfirmacionFinalidadesPseViewModel, GdprConfirmacionFinalidadesPseViewModelArgs>(argumentos);

            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, false);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            // Signing is enabled only once a non-empty SMS key has been typed; the ClaveSms setter
            // raises CanExecuteChanged so this is re-evaluated on each change.
            return !string.IsNullOrEmpty(ClaveSms);
        }

        #region Acciones

        private IMvxCommand visualizarClaveSmsCommand;
        public IMvxCommand VisualizarClaveSmsCommand
        {
            get
            {
                return visualizarClaveSmsCommand ?? (visualizarClaveSmsCommand = new MvxCommand(ExecuteVisualizarClaveSmsCommand));
            }
        }

        private bool claveSmsVisible;
        private void ExecuteVisualizarClaveSmsCommand()
        {
            // Flips ClaveSmsVisible on each execution.
            ClaveSmsVisible = !ClaveSmsVisible;
        }

        public bool ClaveSmsVisible
        {
            get { return claveSmsVisible; }
            set { SetProperty(ref claveSmsVisible, value); }
        }

        private string _ClaveSms;
        public string ClaveSms { get => _ClaveSms; set { SetProperty(ref _ClaveSms, value); FirmarCommand.RaiseCanExecuteChanged(); } }

        #endregion

        #region Reenvio SMS

        private IMvxAsyncCommand _ReenviarSMSCommand;
        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get
            {
                _ReenviarSMSCommand = _ReenviarSMSCommand ?? new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand(), () => CanExecuteReenviarSMSCommand());
                return _ReenviarSMSCommand;
            }
        }


        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                this.IsBusy = true;

                // Resending starts a new operation, so responseIniciar is replaced and the next
                // signature uses the new process and operation ids.
                await InicializarOperacionFirma();

            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, false);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        private bool CanExecuteReenviarSMSCommand()
        {
            return true;
        }

        #endregion


    }
}

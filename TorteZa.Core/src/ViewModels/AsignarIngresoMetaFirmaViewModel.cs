/*
 * Starts a signed operation that assigns an amount to a goal (meta), has a FirmaIdentidadViewModel
 * collect the signature, and then finalizes the operation through IOperativasMetasManager.
 * Initialize calls InicializarOperacion, which opens the operation and keeps the reply in
 * responseIniciar. If that reply reports an error, it navigates to an error screen. Otherwise it
 * builds Firma and gives it this view model's FirmarCommand and ReenviarSMSCommand. When the user
 * signs, ExecuteFirmarCommand sends a successful result to OnFinalizarFirmarOk, or passes a
 * deferred finalize call to Firma when a FirmaIdentidadException is thrown. Both finalize paths
 * read responseIniciar.IdOperacion, so signing needs InicializarOperacion to have stored a reply
 * first.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class AsignarIngresoMetaFirmaViewModel : BaseReturnableWizardViewModel<AsignarIngresoMetaFirmaViewModelArgs>
    {
        /// <summary>
        /// Reply from IniciarAsignacionSaldoToMeta. Its IdOperacion is the key sent in every
        /// FinalizarOperacionRequest, so it must be set before either finalize path runs.
        /// </summary>
        private IniciarOperacionResponse responseIniciar;
        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// False, so the wizard base does not treat this signing step as a non-returnable
        /// checkpoint.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;

        /// <summary>
        /// Any failure while starting the operation goes to HandleTalvotixError with the second
        /// argument true, unlike the command handlers below.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
                                     
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await InicializarOperacion();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private FirmaIdentidadViewModel _firma;
        /// <summary>
        /// Stays null until InicializarOperacion gets a reply with no error, which keeps
        /// FirmarCommand disabled through CanExecuteFirmarCommand.
        /// </summary>
        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }
        private IMvxAsyncCommand _firmarCommand;
        /// <summary>
        /// Created once on first access. The same instance is handed to Firma in
        /// InicializarOperacion, so the signing UI's button runs ExecuteFirmarCommand here.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ??= new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), CanExecuteFirmarCommand);
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                var response = await Firma.Firmar();
                // A null result from Firma.Firmar skips finalization, and the finally block still
                // clears IsBusy.
                if (response is not null)
                {
                    await OnFinalizarFirmarOk(response);
                }
            }
            catch (FirmaIdentidadException ex)
            {
                // On a signing failure, the finalize request is built from the signing data
                // carried by the exception. The manager call is wrapped in a lambda so
                // Firma.OnFinalizarFirmarError decides when, or whether, to run it.
                var _operativassMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = ex.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = ex.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = ex.OperacionFirmaFinalizar.SegundoFactor,
                    Token = ex.OperacionFirmaFinalizar.FirmaToken
                };

                await Firma.OnFinalizarFirmarError(
                    async () => await _operativassMetasManager.FinalizarOperacionAsignarSaldoToMeta(request), Title);

                // The return inside the try still runs the finally block, so IsBusy is cleared on
                // this path too.
                return;

            }
            catch (Exception e)
            {
                // Errors other than FirmaIdentidadException go to HandleTalvotixError without the
                // true flag that Initialize passes.
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }
        private bool CanExecuteFirmarCommand()
        {
            // Both conditions are required: Firma must exist and its own CanExecuteFirmar must
            // allow signing.
            return Firma != null && Firma.CanExecuteFirmar();
        }

        public async Task InicializarOperacion()
        {
            var _operativassMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
            // Opens the operation with the user's full name, the target goal id and the amount,
            // converted to decimal with Convert.ToDecimal.
            var iniciarTraspasoResponse = await _operativassMetasManager.IniciarAsignacionSaldoToMeta(
                new()
                {
                    NombreUsuario = App.Usuario.NombreCompleto,
                    IdMeta = InputParameter.MetaDestino.Id,
                    Importe =   Convert.ToDecimal(InputParameter.Importe.AmountValue)
                }
                );
            responseIniciar =  iniciarTraspasoResponse;

            // When the reply has Error set, Firma is never created, so the signing command stays
            // disabled on this screen.
            if (responseIniciar.Error)
            {
                await _navigationService.Navigate<AsignarIngresoMetaErrorViewModel>();
            }
            else
            {
                // Only Error, Mensaje and UrlFirma are passed to the signing component. The
                // operation id remains in responseIniciar for the finalize step.
                OperacionFirmaIniciar iniciarResponse = new OperacionFirmaIniciar
                {
                    Error = responseIniciar.Error,
                    Mensaje = responseIniciar.Mensaje,
                    UrlFirma = responseIniciar.UrlFirma
                };

                Firma = FirmaIdentidadViewModel.GetInstance(iniciarResponse, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));

                // The commands are wired in before InicializarFirma runs, so the signing component
                // starts with this view model's handlers already attached.
                Firma.FirmarCommand = FirmarCommand;
                Firma.ReenviarSMSCommand = ReenviarSMSCommand;
                
                await Firma.InicializarFirma();
            }
        }
        /// <summary>
        /// Runs with the non-null result of Firma.Firmar. It forwards that result's error code,
        /// error text, second factor and token together with the stored operation id, and it clears
        /// IsBusy itself as well.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                // Si entra a esta rutina es porque el servidor respondió a la petición de firma
                var operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciar.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };

                var response = await operativasMetasManager.FinalizarOperacionAsignarSaldoToMeta(request);
                // Only EstadoFirma.Firmada leads to the confirmation screen. Every other state
                // navigates to TraspasoMetaErrorViewModel.
                if (response.EstadoFirma == EstadoFirma.Firmada)
                {
                    // Borrar los datos de firma del local storage
                    var fileService = Mvx.IoCProvider.Resolve<Services.IFileService>();
                    fileService.DeletePrivateData();

                    // The confirmation arguments copy the summary fields from InputParameter and
                    // build a Guid from responseIniciar.IdOperacion. A failure building that Guid
                    // is handled by the catch below.
                    var parameters = new AsignarIngresoMetaConfirmacionViewModelArgs
                    {
                        CuentaMetaAsociada = InputParameter?.CuentaMetaAsociada,
                        MetaDestino = InputParameter?.MetaDestino,
                        Importe = InputParameter?.Importe,
                        FechaOperacion = InputParameter?.FechaOperacion,
                        HoraOperacion = InputParameter?.HoraOperacion,
                        IdOperacion = new Guid(responseIniciar.IdOperacion)
                    };

                    await _navigationService.Navigate<AsignarIngresoMetaConfirmacionViewModel, AsignarIngresoMetaConfirmacionViewModelArgs>(parameters);
                }
                else
                {
                    await _navigationService.Navigate<TraspasoMetaErrorViewModel>();

                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }
        
        #region Mostrar/Ocultar el texto de la clave
        IMvxCommand visualizarClaveFirmaCommand;
        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ??= new MvxCommand(ExecuteVisualizarClaveFirmaCommand);

        /// <summary>
        /// Flips visibility of the signature key text; the matching SMS toggle below works the same
        /// way on its own flag.
        /// </summary>
        private void ExecuteVisualizarClaveFirmaCommand() => ClaveFirmaVisible = !ClaveFirmaVisible;

        IMvxCommand visualizarClaveSMSCommand;
        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ??= new MvxCommand(ExecuteVisualizarClaveSMSCommand);
        private void ExecuteVisualizarClaveSMSCommand() => ClaveSMSVisible = !ClaveSMSVisible;

        /// <summary>
        /// Both visibility flags start false and change only through the two toggle commands.
        /// </summary>
        private bool claveFirmaVisible;

        public bool ClaveFirmaVisible
        {
            get { return claveFirmaVisible; }
            set { SetProperty(ref claveFirmaVisible, value); }
        }
        private bool claveSMSVisible;

        public bool ClaveSMSVisible
        {
            get { return claveSMSVisible; }
            set { SetProperty(ref claveSMSVisible, value); }
        }
        #endregion

        #region Reenviar SMS
        private IMvxAsyncCommand _reenviarSMSCommand;
        /// <summary>
        /// Handed to Firma in InicializarOperacion, so the resend button in the signing UI runs
        /// ExecuteReenviarSMSCommand here.
        /// </summary>
        public IMvxAsyncCommand ReenviarSMSCommand => _reenviarSMSCommand ??= new MvxAsyncCommand(async () => await ExecuteReenviarSMSCommand(), CanExecuteReenviarSMSCommand);

        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                await Task.Delay(100);
                await Firma.ReenviarSMS();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// Always returns true, so resending is never disabled by this view model.
        /// </summary>
        private bool CanExecuteReenviarSMSCommand()
        {
            return true;
        }
        #endregion

    }
}

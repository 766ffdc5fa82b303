/*
 * Runs the signing step of deferring a card purchase. InicializarOperacion starts the operation on
 * the service with the movement's financing id. An error response goes to the error screen;
 * otherwise a FirmaIdentidadViewModel is built from the returned URL and message and handed this
 * view model's sign and resend-SMS commands. Signing asks Firma for a result and finishes the
 * operation with its token and second factor. A Firmada state deletes private file data and opens
 * the confirmation screen, while any other state opens the error screen. Both finish paths read
 * responseIniciarFirma, so the operation must be started first.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels.Tarjetas.AplazarCompra.Parcial;
using MvvmCross;
using MvvmCross.Commands;
using System;

namespace TorteZa.Core.ViewModels
{
    public class AplazarCompraTarjetaFirmaViewModelArgs : BaseViewModelArgs
    {
        public TarjetasItemViewModel TarjetaSeleccionada { get; set; }
        public TorteZa.Core.ViewModels.Tarjetas.AplazarCompra.Parcial.MovimientoAplazadoItemViewModel MovimientoAplazado { get; set; }
        public double MesesAplazamiento { get; set; }
    }

    public class AplazarCompraTarjetaFirmaViewModel : BaseReturnableWizardViewModel<AplazarCompraTarjetaFirmaViewModelArgs>
    {
        public AplazarCompraTarjetaFirmaViewModel() : base()
        {
        }

        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        
        /// <summary>
        /// Stays null until InicializarOperacion gets a response without error, which keeps
        /// CanExecuteFirmarCommand false until then.
        /// </summary>
        FirmaIdentidadViewModel _firma;
        /// <summary>
        /// Response from starting the operation. Its IdOperacion is sent back when finishing, on
        /// both the success and failure paths, and becomes the Guid handed to the confirmation
        /// screen.
        /// </summary>
        Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.IniciarOperacionResponse responseIniciarFirma;

        private IMvxAsyncCommand _firmarCommand;
        private IMvxCommand visualizarClaveFirmaCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        /// <summary>
        /// Both visibility flags start false and change only through their toggle commands.
        /// </summary>
        private bool claveFirmaVisible = false;
        private bool claveSMSVisible = false;
        private IMvxAsyncCommand reenviarSMSCommand;

        
        
        
        //## AVISO: INDEPENDIENTEMENTE DE UTILIZAR LIFECYCLE U OTROS MÉTODOS DE INICIALIZAR, MANTENER ESTE CÓDIGO PARA QUE SE EJECUTE EL METODO INITIALIZE DE LA CLASE BASE
        public async override System.Threading.Tasks.Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                await InicializarOperacion();
            }
            catch (System.Exception exception)
            {
                await HandleTalvotixError(exception, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public FirmaIdentidadViewModel Firma { get { return _firma; } set { SetProperty(ref _firma, value); } }

        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                _firmarCommand = _firmarCommand ?? new MvxAsyncCommand(async () => { await ExecuteFirmarCommand(); }, () => { return CanExecuteFirmarCommand(); });
                return _firmarCommand;
            }
        }
        private async System.Threading.Tasks.Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                // A null result from Firmar ends the command without finishing the operation.
                OperacionFirmaFinalizar responseFirma = await Firma.Firmar();

                if (responseFirma != null)
                {
                    await OnFinalizarFirmarOk(responseFirma);
                }

            }
            catch (FirmaIdentidadException exception)
            {// se controla la token de identidad de la firma para finalizar la operación firmada con error
                var _tarjetasFinanciacionManager = Mvx.IoCProvider.Resolve<ITarjetasFinanciacionManager>();
                // The failed signature is still reported to the service. Its error code, text,
                // second factor and token come from the exception's OperacionFirmaFinalizar. Firma
                // runs the finish call through OnFinalizarFirmarError, together with the screen
                // title.
                FinalizarOperacionRequest finalizarFirmaDetalleOperacionRequest = new FinalizarOperacionRequest()
                {
                    ErrorCode = exception.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = exception.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciarFirma.IdOperacion.ToString(),
                    SegundoFactor = exception.OperacionFirmaFinalizar.SegundoFactor,
                    Token = exception.OperacionFirmaFinalizar.FirmaToken,
                };

                await Firma.OnFinalizarFirmarError(async () => await _tarjetasFinanciacionManager.FinalizarFinanciacionMovimientoAplazar(finalizarFirmaDetalleOperacionRequest), Title);
            }
            catch (System.Exception exception)
            {
                // Other exceptions, including those from OnFinalizarFirmarOk's navigation path, go
                // to the generic handler.
                await HandleTalvotixError(exception);
            }
            finally
            {
                IsBusy = false;
            }

        }
        private bool CanExecuteFirmarCommand()
        {
            // Enabled only once Firma exists and its own checks pass.
            return Firma != null && Firma.CanExecuteFirmar();
        }

        public async System.Threading.Tasks.Task InicializarOperacion()
        {
            ITarjetasFinanciacionManager _tarjetasFinanciacionManager = MvvmCross.Mvx.IoCProvider.Resolve<ITarjetasFinanciacionManager>();
            // The id sent is the movement's financing operation id, not a card id.
            IniciarFinanciacionMovimientoAplazarRequest iniciarFinanciacionMovimientoAplazarRequest = new IniciarFinanciacionMovimientoAplazarRequest()
            {
                IdOperacion = InputParameter.MovimientoAplazado.DatosOperacionFinanciada.IdOperacion
            };

            IniciarFinanciacionMovimientoAplazarResponse _iniciarFinanciacionMovimientoAplazarResponse = await _tarjetasFinanciacionManager.IniciarFinanciacionMovimientoAplazar(iniciarFinanciacionMovimientoAplazarRequest);

            responseIniciarFirma = _iniciarFinanciacionMovimientoAplazarResponse;


            // On an error response the user goes to the error screen with the service message, and
            // Firma is not created.
            if (responseIniciarFirma.Error)
            {
                await _navigationService.Navigate<AplazarCompraTarjetaErrorViewModel, AplazarCompraTarjetaErrorViewModelArgs>(new AplazarCompraTarjetaErrorViewModelArgs() { MensajeError = responseIniciarFirma.Mensaje });
                return;
            }

            // Error is false here, since the error case returned above.
            OperacionFirmaIniciar operacionFirmaIniciar = new OperacionFirmaIniciar()
            {
                Error = responseIniciarFirma.Error,
                Mensaje = responseIniciarFirma.Mensaje,
                UrlFirma = responseIniciarFirma.UrlFirma
            };
            Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));

            // Firma is given this view model's commands, so signing or resending from the signing
            // view runs ExecuteFirmarCommand or ExecuteReenviarSMSCommand here.
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;

            await Firma.InicializarFirma();
        }

        public async System.Threading.Tasks.Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                ITarjetasFinanciacionManager _tarjetasFinanciacionManager = MvvmCross.Mvx.IoCProvider.Resolve<ITarjetasFinanciacionManager>();

                FinalizarOperacionRequest finalizarFirmaDetalleOperacionRequest = new FinalizarOperacionRequest()
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciarFirma.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };
                FinalizarFinanciacionMovimientoAplazarResponse finalizarFirmaDetalleOperacionResponse = await _tarjetasFinanciacionManager.FinalizarFinanciacionMovimientoAplazar(finalizarFirmaDetalleOperacionRequest);

                // Only EstadoFirmaTarjeta.Firmada counts as success; every other state goes to the
                // error screen with the response's Mensaje.
                if (finalizarFirmaDetalleOperacionResponse.EstadoFirma == EstadoFirmaTarjeta.Firmada)
                {
                    //Ok
                    var fileService = MvvmCross.Mvx.IoCProvider.Resolve<IFileService>();

                    // Private data is deleted only on the success path, before leaving for the
                    // confirmation screen.
                    fileService.DeletePrivateData();

                    // The confirmation screen gets the started operation's id as a Guid and uses
                    // it to fetch the receipt.
                    AplazarCompraTarjetaConfirmacionViewModelArgs args = new AplazarCompraTarjetaConfirmacionViewModelArgs()
                    {
                        TarjetaSeleccionada = InputParameter?.TarjetaSeleccionada,
                        MovimientoAplazado = InputParameter?.MovimientoAplazado,
                        IdOperacion = new Guid(responseIniciarFirma.IdOperacion),
                        MesesAplazamiento = InputParameter.MesesAplazamiento
                    };

                    await _navigationService.Navigate<AplazarCompraTarjetaConfirmacionViewModel, AplazarCompraTarjetaConfirmacionViewModelArgs>(args);
                }
                else
                {
                    await _navigationService.Navigate<AplazarCompraTarjetaErrorViewModel, AplazarCompraTarjetaErrorViewModelArgs>(new AplazarCompraTarjetaErrorViewModelArgs() { MensajeError = finalizarFirmaDetalleOperacionResponse.Mensaje });
                }
            
        }
            catch (System.Exception exception)
            {
                await HandleTalvotixError(exception);
            }
        }

        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                // Built on first read; each run flips ClaveFirmaVisible, so the first tap changes
                // it from false to true.
                visualizarClaveFirmaCommand = visualizarClaveFirmaCommand ?? new MvxCommand(ExecuteVisualizarClaveFirmaCommand);
                return visualizarClaveFirmaCommand;
            }
        }
        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }
        public IMvxCommand VisualizarClaveSMSCommand
        {
            get
            {
                // Same pattern as the firma toggle, applied to ClaveSMSVisible.
                visualizarClaveSMSCommand = visualizarClaveSMSCommand ?? new MvxCommand(ExecuteVisualizarClaveSMSCommand);
                return visualizarClaveSMSCommand;
            }
        }
        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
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

        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get
            {
                // Unlike the other commands here, it has no can-execute delegate.
                reenviarSMSCommand = reenviarSMSCommand ?? new MvxAsyncCommand(async () => { await ExecuteReenviarSMSCommand(); });
                return reenviarSMSCommand;
            }
        }

        private async System.Threading.Tasks.Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                //necesario dar tiempo para que pinte el spinner de carga
                await System.Threading.Tasks.Task.Delay(100);

                // The resend is delegated to Firma; IsBusy stays set for the whole call and is
                // cleared in finally.
                await Firma.ReenviarSMS();

            }
            catch (System.Exception exception)
            {
                await HandleTalvotixError(exception);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}

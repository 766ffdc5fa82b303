/*
 * Drives the signature step for editing a periodic transfer. On initialization it asks the
 * periodic-transfer manager to start the modification, then builds a FirmaIdentidadViewModel from
 * the returned signing URL and gives it this class's sign and resend-SMS commands. When the user
 * signs, the signature result goes back to the manager to finish the operation. Navigation then
 * goes to the confirmation screen or to the error screen, depending on whether the order is still
 * pending signature. The start response is kept in a field because both the success and the
 * failure paths of signing need its operation id.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Services;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class TransferenciasPeriodicasEditarFirmaViewModel : BaseReturnableWizardViewModel<
        TransferenciasPeriodicasEditarFirmaViewModelArgs>
    {
        /// <summary>
        /// InicializarOperacion stores this even when the response reports an error. Its
        /// IdOperacion is read by both finish requests and by the confirmation args, so signing
        /// must not run before initialization has set it.
        /// </summary>
        private IniciarModificacionPeriodicaResponse responseIniciarFirma;

        /// <summary>
        /// Stays null until InicializarOperacion gets a non-error start response; while it is null,
        /// CanExecuteFirmarCommand returns false.
        /// </summary>
        private FirmaIdentidadViewModel _firma;
        private IMvxAsyncCommand _firmarCommand;
        private IMvxCommand visualizarClaveFirmaCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        private bool claveFirmaVisible;
        private bool claveSMSVisible;
        private IMvxAsyncCommand reenviarSMSCommand;

        #region Propiedades

        #region Propiedades Generales

        protected override bool IsNonReturnableCheckpoint
        {
            get { return true; }
        }
        public override bool UsarAspaParaCancelar
        {
            get { return true; }
        }

        #endregion

        #endregion

        #region Constructor
        public TransferenciasPeriodicasEditarFirmaViewModel()
        {
        }

        #endregion

        #region Initialization y Close View

        /// <summary>
        /// Errors here go to HandleTalvotixError with true, unlike the commands, which pass false.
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
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region Commands

        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            set { SetProperty(ref _firma, value); }
        }

        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                // The command is created once and cached; its can-execute delegate reads Firma at
                // each check, so it follows whichever Firma instance is current.
                return _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () =>
                    {
                        await ExecuteFirmarCommand();
                    }, () => CanExecuteFirmarCommand()));
            }
        }

        async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                // A null result ends the command without contacting the manager; only IsBusy is
                // cleared.
                var operacionFirmaFinalizar = await Firma.Firmar();

                if (operacionFirmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }

            }
            catch (FirmaIdentidadException exceptionFirmaIdentidad)
            {
                // The exception carries the failed signature's error code, text, second factor and
                // token. These are packed into the same FinalizarOperacionRequest shape as the
                // success path and handed to Firma.OnFinalizarFirmarError as a deferred call,
                // together with Title.
                var _periodicasManager = MvvmCross.Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixManager>();

                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = exceptionFirmaIdentidad.OperacionFirmaFinalizar.ErrorCode,
                    ErrorText = exceptionFirmaIdentidad.OperacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciarFirma.IdOperacion.ToString(),
                    SegundoFactor = exceptionFirmaIdentidad.OperacionFirmaFinalizar.SegundoFactor,
                    Token = exceptionFirmaIdentidad.OperacionFirmaFinalizar.FirmaToken
                };

                await Firma.OnFinalizarFirmarError(async () =>
                    {
                        await _periodicasManager.FinalizarModificacionPeriodica(request);
                    }, Title);
            }
            catch (Exception ex)
            {
                // Any other failure goes to HandleTalvotixError with false, the same flag that
                // OnFinalizarFirmarOk and the resend command pass.
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }

        #region Task<Firmar>

        /// <summary>
        /// The request fields come from the navigation argument's Orden, except NombreCreador,
        /// which is taken from App.Usuario. Firma is created only after a non-error response, its
        /// commands are wired, and InicializarFirma is awaited last, so the signature view model
        /// already holds these commands when it initializes.
        /// </summary>
        public async Task InicializarOperacion()
        {
            var manager = MvvmCross.Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixManager>();

            var request = new IniciarModificacionPeriodicaRequest
            {
                ConceptoAhorro = InputParameter?.ConceptoSelector,
                FechaFin = InputParameter?.Orden.DatosOperacion.FechaFin,
                ConceptoUsuario = InputParameter?.ConceptoUsuario,
                Importe = Convert.ToDecimal(InputParameter.Importe.Amount),
                IdOrden = InputParameter?.Orden.DatosOperacion.IdOrden,
                NiciOrdenante = InputParameter?.Orden.Ordenante.Nici,
                NombreCreador = App.Usuario.NombreCompleto,
                NumeroTarjetaBeneficiario = InputParameter?.Orden.Beneficiario.NumeroCuenta,               
                Oficina = InputParameter?.Orden.DatosOperacion.Oficina
            };

            var responseIniciarFirma = await manager.IniciarModificacionPeriodica(request);
            this.responseIniciarFirma = responseIniciarFirma;

            // On error the user is sent to the error screen and Firma stays unset, which keeps
            // FirmarCommand disabled.
            if (responseIniciarFirma.Error)
            {
                await this._navigationService.Navigate<TransferenciasPeriodicasEditarErrorViewModel>();
                return;
            }

            // Only Error, Mensaje and UrlFirma are copied into the object from which the signature
            // view model is built.
            OperacionFirmaIniciar oFirmaIniciar = new OperacionFirmaIniciar
            {
                Error = responseIniciarFirma.Error,
                Mensaje = responseIniciarFirma.Mensaje,
                UrlFirma = responseIniciarFirma.UrlFirma
            };

            Firma = FirmaIdentidadViewModel.GetInstance(
                                                            oFirmaIniciar,
                                                            GetLocalizedText("Continuar"),
                                                            GetLocalizedText("Firma")
                                                        );
            // Replacing Firma's commands routes its sign and resend actions back through this
            // class, where responseIniciarFirma is available for the finish request.
            Firma.FirmarCommand = this.FirmarCommand;
            Firma.ReenviarSMSCommand = this.ReenviarSMSCommand;

            await Firma.InicializarFirma();
        }

        /// <summary>
        /// Sends the successful signature data to FinalizarModificacionPeriodica, together with the
        /// stored operation id. Exceptions are caught here with the false flag, so
        /// ExecuteFirmarCommand's own catch blocks never see them.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                var _periodicasManager = MvvmCross.Mvx.IoCProvider.Resolve<ITransferenciasPeriodicasJaltatixManager>();

                #region FinalizarModificacionPeriodica

                var request = new FinalizarOperacionRequest
                {
                    ErrorCode = operacionFirmaFinalizar.ErrorCode,
                    ErrorText = operacionFirmaFinalizar.ErrorText,
                    OperacionId = responseIniciarFirma.IdOperacion.ToString(),
                    SegundoFactor = operacionFirmaFinalizar.SegundoFactor,
                    Token = operacionFirmaFinalizar.FirmaToken
                };

                var _fnPeriodica = await _periodicasManager.FinalizarModificacionPeriodica(request);
                #endregion

                // When PendienteFirma is false, private data is deleted through IFileService
                // before the app moves to the confirmation screen. That screen receives the stored
                // operation id as IdOrden and the input arguments unchanged. If PendienteFirma is
                // true, the error screen is shown instead.
                if (!_fnPeriodica.PendienteFirma)
                {
                    IFileService _fileService = MvvmCross.Mvx.IoCProvider.Resolve<IFileService>();
                    _fileService.DeletePrivateData();

                    await _navigationService.Navigate<TransferenciasPeriodicasEditarConfirmacionViewModel, TransferenciasPeriodicasEditarConfirmacionViewModelArgs>(new TransferenciasPeriodicasEditarConfirmacionViewModelArgs
                    {
                        IdOrden = this.responseIniciarFirma.IdOperacion,
                        NombreCuentaOrigen = InputParameter?.NombreCuentaOrigen, 
                        Orden = InputParameter?.Orden,
                        ConceptoUsuario = InputParameter?.ConceptoUsuario,
                        Importe = InputParameter?.Importe,
                        ConceptoSelector = InputParameter?.ConceptoSelector,
                        IbanCuentaSeleccionada = InputParameter?.IbanCuentaSeleccionada
                    });
                }
                else
                {
                    await _navigationService.Navigate<TransferenciasPeriodicasEditarErrorViewModel>();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        #endregion

        #region Claves y SMS

        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                return visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));
            }
        }

        /// <summary>
        /// Each call flips ClaveFirmaVisible, and SetProperty raises the change notification so
        /// bound views update.
        /// </summary>
        void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        public IMvxCommand VisualizarClaveSMSCommand
        {
            get
            {
                return visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));
            }
        }

        /// <summary>
        /// Flips ClaveSMSVisible in the same way as the signature key toggle.
        /// </summary>
        void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        /// <summary>
        /// Both flags start false and change only through their toggle commands or a direct set
        /// from a binding.
        /// </summary>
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
                return reenviarSMSCommand ?? (reenviarSMSCommand = new MvxAsyncCommand(async () =>
                    {
                        await ExecuteReenviarSMSCommand();
                    }));
            }
        }

        /// <summary>
        /// Sets IsBusy and awaits a 100 ms delay before asking Firma to resend the SMS. If Firma is
        /// still null, the resulting exception is reported through HandleTalvotixError.
        /// </summary>
        async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                await Task.Delay(100);
                await Firma.ReenviarSMS();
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

        #endregion

        #endregion
    }

    #region TransferenciasPeriodicasEditarFirmaViewModelArgs 

    /// <summary>
    /// Carries the edited order and its display data into this step; after a successful signature
    /// these values are forwarded to the confirmation args. ConceptoSelector can be set only from
    /// within this assembly.
    /// </summary>
    public class TransferenciasPeriodicasEditarFirmaViewModelArgs : BaseViewModelArgs
    {
        public string NombreCuentaOrigen { get; set; }
        public TransfPeriodicaDto Orden { get; set; }
        public string ConceptoUsuario { get; set; }
        public AmountViewModel Importe { get; set; }
        public string ConceptoSelector { get; internal set; }
        public string IbanCuentaSeleccionada { get; set; }
    }

    #endregion
}

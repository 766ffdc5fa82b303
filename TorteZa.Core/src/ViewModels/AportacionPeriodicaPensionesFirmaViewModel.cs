/*
 * Signature step of the periodic pension contribution flow. Initialize stores the Flat analytics
 * values, then asks the pension plans manager to start the operation for the simulated
 * IdOperacion. If the manager reports an error, the user is sent to the error screen. Otherwise a
 * FirmaIdentidadViewModel is built and wired to this screen's FirmarCommand. Signing finalizes the
 * operation through the same manager: an OK state deletes private file data and opens the
 * confirmation screen, and any other state opens the error screen. The Registrar methods send
 * analytics events built from the stored Flat values.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    public class AportacionPeriodicaPensionesFirmaViewModelArgs : BaseViewModelArgs
    {
        public AportacionPeriodicaPlanPensionesItemViewModel DatosAportacionPeriodica { get; internal set; }
        public SimularAltaAportacionPeriodicaResponse SimularAltaAportacionPeriodicaResponse { get; set; }
    }
    public class AportacionPeriodicaPensionesFirmaViewModel : BaseReturnableWizardViewModel<AportacionPeriodicaPensionesFirmaViewModelArgs>
    {
        /// <summary>
        /// Set only in Initialize. Several analytics calls dereference it without ?., so they throw
        /// while it is null.
        /// </summary>
        private PropiedadesFlat _flat;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;
        /// <summary>
        /// Stays null until InicializarOperacion succeeds. CanExecuteFirmarCommand returns false
        /// while it is null.
        /// </summary>
        private FirmaIdentidadViewModel _firma;
        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set
            {
                SetProperty(ref _firma, value);
            }
        }
        public AportacionPeriodicaPensionesFirmaViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                //Settings Flat
                _flat = InputParameter?.Flat;
                // The signature-step event is tracked after this returns, both when Firma was
                // created and when the user was sent to the error screen. An exception in either
                // call skips the tracking and goes to HandleTalvotixError.
                await InicializarOperacion();
                RegistrarFirmaAdobe();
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

        #region Commands

        private IMvxAsyncCommand _firmarCommand;

        public IMvxAsyncCommand FirmarCommand
        {
            get { return _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(ExecuteFirmarCommand, CanExecuteFirmarCommand)); }
        }

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                // When Firmar returns null, nothing further happens except clearing IsBusy.
                OperacionFirmaFinalizar operacionFirmaFinalizar = await Firma.Firmar();
                if (operacionFirmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException fex)
            {
                // Only exceptions thrown by Firma.Firmar reach this handler, because
                // OnFinalizarFirmarOk catches its own. The error text is tracked, then Firma
                // receives a callback that finalizes the operation with the failed request,
                // together with Title. The finally block still runs after this return.
                RegistrarOperacionErrorAdobe(fex.OperacionFirmaFinalizar.ErrorText);
                IPlanesPensionesManager _planesManager = Mvx.IoCProvider.Resolve<IPlanesPensionesManager>();
                await Firma.OnFinalizarFirmarError(async () =>
                {
                    await _planesManager.FinalizarAltaAportacionPeriodica(fex.OperacionFirmaFinalizar.ToServiceRequest());;
                }, Title);
                return;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex: ex, navigateBack: false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            // Enabled only once Firma exists and Firma itself allows signing.
            return Firma != null && Firma.CanExecuteFirmar();
        }
        #endregion
        /// <summary>
        /// Reads InputParameter and its simulation response without null checks, and does not catch
        /// exceptions, so failures surface in the caller.
        /// </summary>
        public async Task InicializarOperacion()
        {
            IPlanesPensionesManager planesManager = Mvx.IoCProvider.Resolve<IPlanesPensionesManager>();
            IniciarOperacionResponse iniciarOperacionResponse = await planesManager.IniciarAltaAportacionPeriodica(InputParameter.SimularAltaAportacionPeriodicaResponse.IdOperacion);

            // When Error is true, Firma is not created and remains null.
            if (iniciarOperacionResponse.Error)
            {
                await _navigationService.Navigate<AportacionPeriodicaPensionesErrorViewModel>();
            }
            else
            {
                // Only reached when Error is false, so the copied Error value is always false.
                OperacionFirmaIniciar operacionFirmaIniciar = new()
                {
                    Error = iniciarOperacionResponse.Error,
                    Mensaje = iniciarOperacionResponse.Mensaje,
                    UrlFirma = iniciarOperacionResponse.UrlFirma,
                    IdOperacion = iniciarOperacionResponse.IdOperacion,
                };

                Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // Firma is handed this screen's command, so signing from the identity view runs
                // ExecuteFirmarCommand here.
                Firma.FirmarCommand = FirmarCommand;
                // Called only after FirmarCommand has been assigned, so Firma already has its
                // command while it initializes.
                await Firma.InicializarFirma();
            }
        }

        /// <summary>
        /// Any exception here is handled by HandleTalvotixError without leaving the screen, so
        /// nothing propagates back to ExecuteFirmarCommand.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                IPlanesPensionesManager _planesManager = Mvx.IoCProvider.Resolve<IPlanesPensionesManager>();
                FinalizarAltaAportacionPeriodicaResponse finalizarOperacionResponse = await _planesManager.FinalizarAltaAportacionPeriodica(operacionFirmaFinalizar.ToServiceRequest());
                // Only EstadoFirmaPlanEnum.OK counts as success. Every other state records the
                // returned message and opens the error screen.
                if (finalizarOperacionResponse.EstadoFirma == EstadoFirmaPlanEnum.OK)
                {
                    IFileService _fileService = MvvmCross.Mvx.IoCProvider.Resolve<IFileService>();
                    // The private data is deleted and the success is tracked before navigating to
                    // the confirmation screen.
                    _fileService.DeletePrivateData();

                    RegistrarOperacionOkAdobe();

                    //Navigate Confirmación
                    AportacionPeriodicaPensionesConfirmacionViewModelArgs vmArg = new AportacionPeriodicaPensionesConfirmacionViewModelArgs
                    {
                        DatosAportacionPeriodica = InputParameter?.DatosAportacionPeriodica,
                        SimularAltaAportacionPeriodicaResponse = InputParameter.SimularAltaAportacionPeriodicaResponse,
                        Flat = InputParameter?.Flat,
                        
                    };
                    // The confirmation screen receives the same contribution data, simulation
                    // response and Flat values that this screen received.
                    await _navigationService.Navigate<AportacionPeriodicaPensionesConfirmacionViewModel, AportacionPeriodicaPensionesConfirmacionViewModelArgs>(vmArg);
                }
                else
                {
                    RegistrarOperacionErrorAdobe(finalizarOperacionResponse.Mensaje);
                    await _navigationService.Navigate<AportacionPeriodicaPensionesErrorViewModel>();
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex: ex, navigateBack: false);
            }
        }

        #region Contraseña Firma View Properties
        private IMvxCommand visualizarClaveFirmaCommand;
        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                // The command is created on first access and reused afterwards.
                visualizarClaveFirmaCommand = visualizarClaveFirmaCommand ?? new MvxCommand(ExecuteVisualizarClaveFirmaCommand);
                return visualizarClaveFirmaCommand;
            }
        }
        private void ExecuteVisualizarClaveFirmaCommand()
        {
            // Each run flips the flag, so two runs return the signature key to its earlier
            // visibility.
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }
        private IMvxCommand visualizarClaveSMSCommand;
        public IMvxCommand VisualizarClaveSMSCommand
        {
            get
            {
                visualizarClaveSMSCommand = visualizarClaveSMSCommand ?? new MvxCommand(ExecuteVisualizarClaveSMSCommand);
                return visualizarClaveSMSCommand;
            }
        }
        private void ExecuteVisualizarClaveSMSCommand()
        {
            // Flips the SMS code visibility flag in the same way.
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        private bool claveFirmaVisible;
        public bool ClaveFirmaVisible
        {
            get
            {
                return claveFirmaVisible;
            }
            set
            {
                SetProperty(ref claveFirmaVisible, value);
            }
        }

        private bool claveSMSVisible;
        public bool ClaveSMSVisible
        {
            get
            {
                return claveSMSVisible;
            }
            set
            {
                SetProperty(ref claveSMSVisible, value);
            }
        }

        private IMvxAsyncCommand reenviarSMSCommand;
        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get
            {
                reenviarSMSCommand = reenviarSMSCommand ?? new MvxAsyncCommand(ExecuteReenviarSMSCommand);
                return reenviarSMSCommand;
            }
        }
        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                await Task.Delay(100);

                // Exceptions from the resend, including a null Firma, go to HandleTalvotixError,
                // and the user stays on this screen.
                await Firma.ReenviarSMS();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex: ex, navigateBack: false);
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion

        #region Analytics
        /// <summary>
        /// This screen supplies no data layer through the override. Its analytics go out only
        /// through the explicit TrackState calls below.
        /// </summary>
        public override System.Collections.Generic.Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        private void RegistrarFirmaAdobe()
        {
            // Signature step: process step 4, status "en curso" and event 4 with the transaction
            // id. A null _flat throws at ProductName.
            TrackState(new DataLayerBuilder()
                .WithSubsections("planes de pensiones", "aportacion periodica", "4 firma", "", "", "")
                .WithProductName(_flat.ProductName)
                .WithProductType("planes de pensiones")
                .WithProductArea("particulares")
                .WithProductCode(_flat.ProductCode)
                .WithTransactionID(_flat?.TransactionId)
                .WithProcessStep("4")
                .WithProcessType("contratacion")
                .WithProcessName(_flat?.ProcessName)
                .WithProcessStatus("en curso")
                .WithProcessQuantity(_flat.ProcessQuantity)
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .WithEvent(4, _flat?.TransactionId)
                .Build());

        }
        private void RegistrarOperacionOkAdobe()
        {
            // Success: process step 5, status "completado" and event 13, sent before navigating to
            // the confirmation screen.
            TrackState(new DataLayerBuilder()
                .WithSubsections("planes de pensiones", "aportacion periodica", "5 operacion ok", "", "", "")
                .WithProductName(_flat.ProductName)
                .WithProductType("planes de pensiones")
                .WithProductArea("particulares")
                .WithProductCode(_flat.ProductCode)
                .WithTransactionID(_flat?.TransactionId)
                .WithProcessStep("5")
                .WithProcessType("contratacion")
                .WithProcessName(_flat?.ProcessName)
                .WithProcessStatus("completado")
                .WithProcessQuantity(_flat.ProcessQuantity)
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .WithEvent(13, _flat?.TransactionId)
                .Build());

        }
        private void RegistrarOperacionErrorAdobe(string _error)
        {
            // The error text is used both as the fourth subsection and after "error: " in the page
            // content type. A null text yields just "error: ". Unlike the other two events, no
            // step, status, quantity or event is set.
            TrackState(new DataLayerBuilder()
                .WithSubsections("planes de pensiones", "aportacion periodica", "error", _error, "", "")
                .WithPageContentType("error: " + _error)
                .WithProductName(_flat.ProductName)
                .WithProductType("planes de pensiones")
                .WithProductArea("particulares")
                .WithProductCode(_flat.ProductCode)
                .WithTransactionID(_flat?.TransactionId)
                .WithProcessType("contratacion")
                .WithProcessName(_flat?.ProcessName)
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .Build());
        }
        #endregion
    }
}

/*
 * Runs the signing step of the EliminarMetodoAhorroRedondeo wizard. Initialize calls
 * InicializarOperacion, which starts the operation through IOperativasMetasManager and stores the
 * response in responseIniciar. If that response reports an error, InicializarOperacion jumps
 * straight to the confirmation screen. Otherwise it builds a FirmaIdentidadViewModel wired to this
 * view model's FirmarCommand and ReenviarSMSCommand. When signing succeeds, OnFinalizarFirmarOk
 * finalizes the operation, reads the operation id from responseIniciar and navigates to the
 * confirmation with the outcome, so the start must have succeeded first. Back navigation and
 * cancel both ask for confirmation before closing the wizard.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// InicializarOperacion reads Meta.Id and MetodoAhorro.Id, and Meta is forwarded to the
    /// confirmation screen. If either is null, InicializarOperacion throws and Initialize reports
    /// the error through HandleTalvotixError.
    /// </summary>
    public class EliminarMetodoAhorroRedondeoFirmaViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
        public TransferenciaPeriodicaPorcentajeItemViewModel MetodoAhorro { get; set; }
    }

    public class EliminarMetodoAhorroRedondeoFirmaViewModel : BaseWizardViewModel<EliminarMetodoAhorroRedondeoFirmaViewModelArgs>
    {

        #region Variables

        /// <summary>
        /// Holds the start response between InicializarOperacion and OnFinalizarFirmarOk, which
        /// reads its IdOperacion. It stays null if the start call never returned.
        /// </summary>
        IniciarOperacionResponse responseIniciar;


        #endregion

        #region Propiedades

        private FirmaIdentidadViewModel _firma;
        private IMvxAsyncCommand _firmarCommand;
        private IMvxCommand visualizarClaveFirmaCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        /// <summary>
        /// Backing fields for ClaveFirmaVisible and ClaveSMSVisible, flipped by the two Visualizar
        /// commands.
        /// </summary>
        private bool claveFirmaVisible;
        private bool claveSMSVisible;
        private IMvxAsyncCommand reenviarSMSCommand;

        public override bool OcultarToolbarInferior => true;

        #endregion

        #region Metodos

        #region Navigation
        /// <summary>
        /// Uses the shared wizard-cancel texts and closes the whole wizard with
        /// CloseWizardPresentationHint only when the user accepts. Declining leaves the screen
        /// unchanged.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            try
            {
                if (await RequestCancelConfirmationFromUser(
                GetLocalizedSharedText("WizardCancelMessage"),
                GetLocalizedSharedText("WizardCancelTitle"),
                GetLocalizedSharedText("WizardCancelYes"),
                GetLocalizedSharedText("WizardCancelNo")))
                {
                    await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        #endregion

        public EliminarMetodoAhorroRedondeoFirmaViewModel()
        {
        }

        /// <summary>
        /// Title is set before the one-second delay and before InicializarOperacion.
        /// ExecuteFirmarCommand later passes it to OnFinalizarFirmarError.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                await Task.Delay(1000);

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

        #region Propiedades

        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set { SetProperty(ref _firma, value); }
        }
        #endregion

        #region Comandos

        /// <summary>
        /// The command is cached after first access, with concurrent executions disabled.
        /// InicializarOperacion hands this same instance to Firma, so the signing control triggers
        /// ExecuteFirmarCommand.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(ExecuteFirmarCommand, CanExecuteFirmarCommand, false));
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;              
               

                // A null result from Firmar ends the command without finalizing or navigating.
                var response = await Firma.Firmar();
                if (response != null)
                    await OnFinalizarFirmarOk(response);
            }            
            catch (FirmaIdentidadException ex)
            {
                // The exception carries the OperacionFirmaFinalizar to finalize with. Finalization
                // is passed as a delegate, so Firma.OnFinalizarFirmarError, not this method,
                // controls when FinalizarEliminacionRedondeoTarjeta runs.
                IOperativasMetasManager _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
                FinalizarOperacionRequest request = ex.OperacionFirmaFinalizar.ToServiceRequest();
                await Firma.OnFinalizarFirmarError(async () => await _operativasMetasManager.FinalizarEliminacionRedondeoTarjeta(request), Title);                
                // The returns in both catch blocks still run the finally, so IsBusy is cleared on
                // every path.
                return;
            }
            
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }
        private bool CanExecuteFirmarCommand()
        {
            // This stays false until InicializarOperacion assigns Firma, which happens only when
            // the start response has no error.
            return Firma != null && Firma.CanExecuteFirmar();
        }
        #region Firma
        /// <summary>
        /// The request fields come from App.Usuario.NombreCompleto, InputParameter.MetodoAhorro.Id
        /// and InputParameter.Meta.Id.
        /// </summary>
        public async Task InicializarOperacion()
        {
            IOperativasMetasManager _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
            IniciarEliminacionRedondeoTarjetaRequest request = new IniciarEliminacionRedondeoTarjetaRequest()
            {
                NombreCreador = App.Usuario.NombreCompleto,
                IdRedondeoTarjeta = InputParameter.MetodoAhorro.Id,
                IdMeta = InputParameter.Meta.Id                
            };
            var response = await _operativasMetasManager.IniciarEliminacionRedondeoTarjeta(request);
            responseIniciar = response;
            // On a start error, the confirmation screen opens with only HasError set. No
            // IdOperacion or Meta is forwarded, and Firma is never created.
            if (responseIniciar.Error)
            {
                await _navigationService.Navigate<EliminarMetodoAhorroRedondeoConfirmacionViewModel, EliminarMetodoAhorroRedondeoConfirmacionViewModelArgs>(new EliminarMetodoAhorroRedondeoConfirmacionViewModelArgs() { HasError = true } );
            }
            else
            {
                OperacionFirmaIniciar operacion = new OperacionFirmaIniciar(responseIniciar);
                Firma = FirmaIdentidadViewModel.GetInstance(operacion, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // Both commands are assigned before InicializarFirma, so the signing control
                // already points at this view model's handlers when it initializes.
                Firma.FirmarCommand = this.FirmarCommand;
                Firma.ReenviarSMSCommand = this.ReenviarSMSCommand;
                await Firma.InicializarFirma();
            }
        }


        /// <summary>
        /// Any EstadoFirma other than Aceptada counts as an error. Both outcomes navigate to the
        /// confirmation screen with responseIniciar.IdOperacion, Meta and Flat. This method sets
        /// and clears IsBusy itself, so IsBusy is already false before the finally in
        /// ExecuteFirmarCommand runs.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                IsBusy = true;
                IOperativasMetasManager _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
                FinalizarOperacionRequest request = operacionFirmaFinalizar.ToServiceRequest();
                var response = await _operativasMetasManager.FinalizarEliminacionRedondeoTarjeta(request);
                bool hasError = response.EstadoFirma != EstadoFirmaOperacionesMeta.Aceptada;
                if (!hasError)
                {
                    IFileService _fileService = Mvx.IoCProvider.Resolve<IFileService>();
                    // Local private data is deleted only when the signature state is Aceptada.
                    _fileService.DeletePrivateData();
                }

                await _navigationService.Navigate<EliminarMetodoAhorroRedondeoConfirmacionViewModel, EliminarMetodoAhorroRedondeoConfirmacionViewModelArgs>(new EliminarMetodoAhorroRedondeoConfirmacionViewModelArgs() 
                { 
                    HasError = hasError,
                    IdOperacion = responseIniciar.IdOperacion,
                    Meta = InputParameter.Meta,
                    Flat = this.InputParameter.Flat
                });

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


        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));
        private void ExecuteVisualizarClaveFirmaCommand()
        {
            // Each execution flips the flag, so two taps restore the original visibility.
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));
        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        public bool ClaveFirmaVisible
        {
            get => claveFirmaVisible;
            set { SetProperty(ref claveFirmaVisible, value); }
        }

        public bool ClaveSMSVisible
        {
            get => claveSMSVisible;
            set { SetProperty(ref claveSMSVisible, value); }
        }

        public IMvxAsyncCommand ReenviarSMSCommand => reenviarSMSCommand ?? (reenviarSMSCommand = new MvxAsyncCommand(ExecuteReenviarSMSCommand));
        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;

                // IsBusy is held through a 100 ms pause before ReenviarSMS. If Firma was never
                // created, the call throws and the catch reports the error.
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

        public override async Task<bool> OnCancelRequested()
        {
            // The && short-circuits. Declining returns false without touching the presentation,
            // while accepting returns the result of ChangePresentation with
            // CloseWizardPresentationHint.
            return (await RequestCancelConfirmationFromUser(
                              GetLocalizedSharedText("WizardCancelMessage"),
                              GetLocalizedSharedText("WizardCancelTitle"),
                              GetLocalizedSharedText("WizardCancelYes"),
                              GetLocalizedSharedText("WizardCancelNo")) && await _navigationService.ChangePresentation(new CloseWizardPresentationHint()));
        }

        #endregion

        #endregion
    }
}

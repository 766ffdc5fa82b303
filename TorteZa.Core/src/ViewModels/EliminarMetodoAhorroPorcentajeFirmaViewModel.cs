/*
 * Drives the signing step for removing a percentage-based saving method from a goal. Initialize
 * asks the server to start the removal and keeps the response in responseIniciar. If the start
 * succeeds, it creates a FirmaIdentidadViewModel whose sign and resend-SMS commands point back to
 * this class. A successful signature is finalized in OnFinalizarFirmarOk, while a
 * FirmaIdentidadException hands Firma a callback that retries the finalize. Every outcome,
 * including a failed start, lands on EliminarMetodoAhorroPorcentajeConfirmacionViewModel; back and
 * cancel close the wizard only after the user agrees.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.JsonLocalization;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Meta supplies the goal id and is forwarded to the confirmation screen. MetodoAhorro supplies
    /// the id of the percentage saving to remove.
    /// </summary>
    public class EliminarMetodoAhorroPorcentajeFirmaViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
        public TransferenciaPeriodicaPorcentajeItemViewModel MetodoAhorro { get; set; }
    }
    public class EliminarMetodoAhorroPorcentajeFirmaViewModel : BaseWizardViewModel<EliminarMetodoAhorroPorcentajeFirmaViewModelArgs>
    {
        public override bool OcultarToolbarInferior => true;
        /// <summary>
        /// The wizard closes only if the user accepts the shared cancel dialog; otherwise nothing
        /// changes.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            try
            {
                if (await RequestCancelConfirmationFromUser(
                GetLocalizedSharedText("WizardCancelMessage"),
                GetLocalizedSharedText("WizardCancelTitle"),
                GetLocalizedSharedText("WizardCancelYes"),
                GetLocalizedSharedText("WizardCancelNo"))
                    )
                {
                    await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Set by InicializarOperacion and read by OnFinalizarFirmarOk for IdOperacion, so signing
        /// must not finish before the start call has returned.
        /// </summary>
        private IniciarOperacionResponse responseIniciar;

        public EliminarMetodoAhorroPorcentajeFirmaViewModel()
        {

        }

        /// <summary>
        /// Sets busy, sets the title, waits one second, then runs the start call. Exceptions go to
        /// HandleTalvotixError with true, and the finally always clears IsBusy.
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

        private FirmaIdentidadViewModel _firma;
        /// <summary>
        /// Remains null while the start call is pending or has failed. SetProperty raises the
        /// change notification for the view.
        /// </summary>
        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }

        private IMvxAsyncCommand _firmarCommand;
        /// <summary>
        /// Lazily created once and shared with Firma. CanExecuteFirmarCommand disables it until
        /// Firma exists and its own CanExecuteFirmar allows signing.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(ExecuteFirmarCommand, CanExecuteFirmarCommand));
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                var operacionFirmaFinalizar = await Firma.Firmar();
                // When Firmar returns null, no finalize request is sent and the screen stays as it
                // is.
                if (operacionFirmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException ex)
            {
                // Builds the finalize request from the data carried by the exception. It gives
                // Firma.OnFinalizarFirmarError a callback that calls
                // FinalizarEliminarAhorroPorcentual, together with the page title.
                var _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
                var request = ex.OperacionFirmaFinalizar.ToServiceRequest();
                await Firma.OnFinalizarFirmarError(async () => { await _operativasMetasManager.FinalizarEliminarAhorroPorcentual(request); }, Title);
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
        private bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }

        /// <summary>
        /// Sends the user's full name, the percentage saving id and the goal id. When the response
        /// has Error set, it navigates to the confirmation with only HasError true, leaving
        /// IdOperacion and Meta empty.
        /// </summary>
        public async Task InicializarOperacion()
        {
            var _metasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
            var request = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas.IniciarOperacionEliminarAhorroPorcentualMetaRequest
            {
                NombreCreador = App.Usuario.NombreCompleto,
                IdAhorroPorcentual = InputParameter.MetodoAhorro.Id,
                IdMeta = InputParameter.Meta.Id
            };
            var response = await _metasManager.IniciarEliminarAhorroPorcentual(request);
            this.responseIniciar = response;
            if (responseIniciar.Error)
            {
                await _navigationService.Navigate<EliminarMetodoAhorroPorcentajeConfirmacionViewModel, EliminarMetodoAhorroPorcentajeConfirmacionViewModelArgs>(
                new EliminarMetodoAhorroPorcentajeConfirmacionViewModelArgs { HasError = true }
                );
            }
            else
            {
                var operacionFirmaIniciar = new OperacionFirmaIniciar(responseIniciar);
                Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // Wiring happens between creating Firma and InicializarFirma, so the signing panel
                // is ready to call this class's handlers before it starts.
                Firma.FirmarCommand = FirmarCommand;
                Firma.ReenviarSMSCommand = ReenviarSMSCommand;
                await Firma.InicializarFirma();
            }
        }

        /// <summary>
        /// Sends the signed data to FinalizarEliminarAhorroPorcentual and treats any EstadoFirma
        /// other than Aceptada as an error. On success it also calls
        /// IFileService.DeletePrivateData. The confirmation receives HasError, the IdOperacion from
        /// the start response, and the goal and Flat from InputParameter. The inner finally resets
        /// IsBusy before the calling command's finally does.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                IsBusy = true;

                var _metasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
                var request = operacionFirmaFinalizar.ToServiceRequest();
                var response = await _metasManager.FinalizarEliminarAhorroPorcentual(request);
                var hasError = response.EstadoFirma != Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas.EstadoFirmaOperacionesMeta.Aceptada;
                if (!hasError)
                {
                    var _fileService = Mvx.IoCProvider.Resolve<IFileService>();
                    _fileService.DeletePrivateData();
                }
                await _navigationService.Navigate<EliminarMetodoAhorroPorcentajeConfirmacionViewModel, EliminarMetodoAhorroPorcentajeConfirmacionViewModelArgs>(
                    new EliminarMetodoAhorroPorcentajeConfirmacionViewModelArgs 
                    { 
                        HasError = hasError,
                        IdOperacion = this.responseIniciar.IdOperacion,
                        Meta = this.InputParameter.Meta,
                        Flat = this.InputParameter.Flat
                    }
                    );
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

        private IMvxCommand visualizarClaveFirmaCommand;

        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));

        private void ExecuteVisualizarClaveFirmaCommand()
        {
#pragma warning disable VMC1503 // Direct property setter use
            ClaveFirmaVisible = !ClaveFirmaVisible;
#pragma warning restore VMC1503 // Direct property setter use
        }

        private IMvxCommand visualizarClaveSMSCommand;

        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));

        private void ExecuteVisualizarClaveSMSCommand()
        {
#pragma warning disable VMC1503 // Direct property setter use
            // Toggles the visibility of the SMS code field in the same way.
            ClaveSMSVisible = !ClaveSMSVisible;
#pragma warning restore VMC1503 // Direct property setter use
        }


        private bool claveFirmaVisible;

        public bool ClaveFirmaVisible
        {
            get => claveFirmaVisible;
            set => SetProperty(ref claveFirmaVisible, value);
        }

        private bool claveSMSVisible;

        public bool ClaveSMSVisible
        {
            get => claveSMSVisible;
            set => SetProperty(ref claveSMSVisible, value);
        }


        private IMvxAsyncCommand reenviarSMSCommand;
        public IMvxAsyncCommand ReenviarSMSCommand => reenviarSMSCommand ?? (reenviarSMSCommand = new MvxAsyncCommand(ExecuteReenviarSMSCommand));
        /// <summary>
        /// Marks busy, waits 100 ms, and asks Firma to resend the SMS. Any exception is routed to
        /// HandleTalvotixError.
        /// </summary>
        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;
                await Task.Delay(100);
                await Firma.ReenviarSMS();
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
        /// True only if the user confirms and ChangePresentation then succeeds. The &amp;&amp;
        /// operator skips the close when the user declines.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            return
                (await RequestCancelConfirmationFromUser(
                GetLocalizedSharedText("WizardCancelMessage"),
                GetLocalizedSharedText("WizardCancelTitle"),
                GetLocalizedSharedText("WizardCancelYes"),
                GetLocalizedSharedText("WizardCancelNo")))
                &&
                (await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false)));
        }
    }
}

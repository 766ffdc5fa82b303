/*
 * Drives the signing step for removing a periodic-transfer saving method from a goal. Initialize
 * starts the removal on the server and keeps the start response in responseIniciar. On success it
 * builds a FirmaIdentidadViewModel and gives it this class's sign and resend-SMS commands, so the
 * signing UI calls back here. Signing then finalizes through OnFinalizarFirmarOk, or on
 * FirmaIdentidadException passes a finalize callback to Firma's error handling. A failed start and
 * every finalize outcome end on EliminarMetodoAhorroPeriodicoConfirmacionViewModel, while back and
 * cancel close the wizard only after the user confirms.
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
    public class EliminarMetodoAhorroPeriodicoFirmaViewModel : BaseWizardViewModel<EliminarMetodoAhorroPeriodicoFirmaViewModelArgs>
    {
        public override bool OcultarToolbarInferior => true;
        /// <summary>
        /// Back first asks the shared cancel confirmation. Only a yes closes the wizard; a no
        /// leaves the user on this step.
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
        /// Start response kept by InicializarOperacion. OnFinalizarFirmarOk reads its IdOperacion,
        /// so it must be set before any signature finishes.
        /// </summary>
        private IniciarOperacionResponse responseIniciar;

        public EliminarMetodoAhorroPeriodicoFirmaViewModel()
        {

        }

        /// <summary>
        /// Shows the busy state, waits one second, then starts the operation. Any failure,
        /// including from the start call, goes to HandleTalvotixError with true as its second
        /// argument, and IsBusy is cleared in every case.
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
        /// Stays null until the start call succeeds. Setting it through SetProperty notifies the
        /// bound view.
        /// </summary>
        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }

        private IMvxAsyncCommand _firmarCommand;
        /// <summary>
        /// Created once on first read, so Firma receives the same instance that this class exposes.
        /// CanExecuteFirmarCommand keeps it disabled while Firma is null or reports that it cannot
        /// sign.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(ExecuteFirmarCommand, CanExecuteFirmarCommand));
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;
                var operacionFirmaFinalizar = await Firma.Firmar();
                // A null result leaves nothing to finalize, and the method ends without
                // navigating.
                if (operacionFirmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException ex)
            {
                // The exception carries the finalize data. It is turned into a request and wrapped
                // in a callback that runs FinalizarEliminarTransferenciaPeriodica, which
                // Firma.OnFinalizarFirmarError receives along with the page title.
                var _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
                var request = ex.OperacionFirmaFinalizar.ToServiceRequest();
                await Firma.OnFinalizarFirmarError(async () => { await _operativasMetasManager.FinalizarEliminarTransferenciaPeriodica(request); }, Title);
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
        /// Builds the start request from the signed-in user's full name, the goal id and the saving
        /// method id in InputParameter. If the response has Error set, the confirmation screen gets
        /// only HasError, with no IdOperacion or Meta.
        /// </summary>
        public async Task InicializarOperacion()
        {
            var _metasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
            var request = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas.IniciarEliminacionTransferenciaPeriodicaRequest
            {
                NombreCreador = App.Usuario.NombreCompleto,
                IdMeta = this.InputParameter.Meta.Id,
                IdTransferenciasPeriodica = this.InputParameter.MetodoAhorro.Id
            };
            var response = await _metasManager.IniciarEliminacionTransferenciasPeriodica(request);
            this.responseIniciar = response;
            if (responseIniciar.Error)
            {
                await _navigationService.Navigate<EliminarMetodoAhorroPeriodicoConfirmacionViewModel, EliminarMetodoAhorroPeriodicoConfirmacionViewModelArgs>(
                new EliminarMetodoAhorroPeriodicoConfirmacionViewModelArgs { HasError = true }
                );
            }
            else
            {
                var operacionFirmaIniciar = new OperacionFirmaIniciar(responseIniciar);
                Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
                // The commands are wired after Firma is assigned and before InicializarFirma, so
                // the signing view's buttons run this class's handlers from the start.
                Firma.FirmarCommand = FirmarCommand;
                Firma.ReenviarSMSCommand = ReenviarSMSCommand;
                await Firma.InicializarFirma();
            }
        }

        /// <summary>
        /// Finalizes the removal with the signed data. Only an EstadoFirma of Aceptada counts as
        /// success; any other state is passed on as HasError, and only success clears private data
        /// through IFileService. In both cases the confirmation gets the IdOperacion kept from the
        /// start call, plus the goal and Flat from InputParameter. When called from
        /// ExecuteFirmarCommand, its finally clears IsBusy before the caller's own finally does.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                IsBusy = true;

                var _metasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
                var request = operacionFirmaFinalizar.ToServiceRequest();
                var response = await _metasManager.FinalizarEliminarTransferenciaPeriodica(request);
                var hasError = response.EstadoFirma != Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas.EstadoFirmaOperacionesMeta.Aceptada;
                if (!hasError)
                {
                    var _fileService = Mvx.IoCProvider.Resolve<IFileService>();
                    _fileService.DeletePrivateData();
                }
                await _navigationService.Navigate<EliminarMetodoAhorroPeriodicoConfirmacionViewModel, EliminarMetodoAhorroPeriodicoConfirmacionViewModelArgs>(
                    new EliminarMetodoAhorroPeriodicoConfirmacionViewModelArgs 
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
            // Same toggle, applied to the SMS code field.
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
        /// Sets IsBusy, waits 100 ms, then asks Firma to resend the SMS code. Errors go to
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
        /// Returns true only when the user confirms and the wizard close reports success. Because
        /// &amp;&amp; short-circuits, declining never changes the presentation.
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

/*
 * Runs the signing step of the wizard that creates a periodic transfer for a savings goal.
 * Initialize starts the operation on the goals manager from the first transfer in the input; if
 * the server reports an error it goes straight to the confirmation screen with HasError set.
 * Otherwise it builds a FirmaIdentidadViewModel from the start response and hands it this view
 * model's sign and SMS-resend commands. Signing turns Firma's result into a finalize request and
 * sends the outcome, with the id kept from responseIniciar, to the confirmation screen. Back and
 * cancel both ask the user to confirm and then close the whole wizard.
 */
using Duende.IdentityModel;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class AgregarMetodoAhorroPeriodicoFirmaViewModel : BaseWizardViewModel<AgregarMetodoAhorroPeriodicoFirmaViewModelArgs>
    {
        public override bool OcultarToolbarInferior => true;

        /// <summary>
        /// Start response, set in InicializarOperacion and read again in OnFinalizarFirmarOk for
        /// the operation id passed to the confirmation screen.
        /// </summary>
        private IniciarOperacionResponse responseIniciar;

        /// <summary>
        /// Back does not return to the previous step: it asks the user to confirm cancelling and
        /// closes the wizard only on a yes; a no leaves the screen as it is.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            try
            {

                if (await RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"), GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo")))
                {
                    await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        public AgregarMetodoAhorroPeriodicoFirmaViewModel()
        {

        }

          /// <summary>
          /// Shows the title, waits one second with IsBusy set, then starts the operation; any
          /// exception goes to HandleTalvotixError, and the finally block clears IsBusy on every
          /// path.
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
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;

            }
        }
        /// <summary>
        /// Stays null until InicializarOperacion succeeds, which keeps FirmarCommand disabled
        /// through CanExecuteFirmarCommand.
        /// </summary>
        private FirmaIdentidadViewModel _firma;

        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            set { SetProperty(ref _firma, value); }
        }

        private IMvxAsyncCommand _firmarCommand;
        /// <summary>
        /// Created on first access; concurrent executions are refused, so a second tap cannot start
        /// another signing while one is running.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(
            execute: async () =>
            {
                await ExecuteFirmarCommand();
            },
            canExecute: () => CanExecuteFirmarCommand(),
            allowConcurrentExecutions: false
        ));

        /// <summary>
        /// A null result from Firma.Firmar ends without navigation; only a non-null finalize
        /// operation goes on to OnFinalizarFirmarOk.
        /// </summary>
        async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                OperacionFirmaFinalizar operacionFirma = await Firma.Firmar();

                if (operacionFirma != null)
                {
                    await OnFinalizarFirmarOk(operacionFirma);
                }
            }
            catch (FirmaIdentidadException FirmaIdentidadException)
            {
                // The exception carries the finalize operation, so its request is rebuilt here;
                // Firma.OnFinalizarFirmarError gets a callback that sends that request through the
                // goals manager, plus the screen title.
                var service = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
                var request = FirmaIdentidadException.OperacionFirmaFinalizar.ToServiceRequest();;
                await Firma.OnFinalizarFirmarError(async () => await service.FinalizarCrearTransferenciaPeriodica(request), Title);
                // The finally block still runs after this return, so IsBusy is cleared here too.
                return;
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

        /// <summary>
        /// Enabled only when Firma exists and its own CanExecuteFirmar allows signing.
        /// </summary>
        bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }
        /// <summary>
        /// Builds the start request from the first entry of NuevaTransferenciaPeriodica, the goal
        /// id and the user's full name; Importe is converted to decimal, and Periodicidad must have
        /// a value because .Value is read.
        /// </summary>
        public async Task InicializarOperacion()
        {
            var managerMetas = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();

            var transferenciaPeriodica = InputParameter?.NuevaTransferenciaPeriodica.FirstOrDefault();
            IniciarCreacionTransferenciaPeriodicaRequest request = new IniciarCreacionTransferenciaPeriodicaRequest
            {
                NombreUsuario = App.Usuario.NombreCompleto,
                FechaComienzo = transferenciaPeriodica?.FechaComienzo,
                Importe = Convert.ToDecimal(transferenciaPeriodica.Importe),
                IdMeta = InputParameter.Meta.Id,
                Periodicidad = transferenciaPeriodica.Periodicidad.Value,
                CuentaCccMetasDestino = transferenciaPeriodica?.CuentaCccMetasDestino,
                CuentaOrigenCcc = transferenciaPeriodica?.CuentaOrigenCcc
            };
            responseIniciar = await managerMetas.IniciarCreacionTransferenciaPeriodica(request);

            // On a start error only HasError is sent to the confirmation screen, and no Firma is
            // created.
            if (responseIniciar.Error)
            {
                await _navigationService.Navigate<AgregarMetodoAhorroPeriodicoConfirmacionViewModel, AgregarMetodoAhorroPeriodicoConfirmacionViewModelArgs>(new AgregarMetodoAhorroPeriodicoConfirmacionViewModelArgs
                {
                    HasError = true
                });
                return;
            }

            var opFirma = new OperacionFirmaIniciar(responseIniciar);

            // Firma gets this view model's commands instead of its own, so signing and SMS resend
            // from its view run ExecuteFirmarCommand and ExecuteReenviarSMSCommand here.
            Firma = FirmaIdentidadViewModel.GetInstance(opFirma, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;

            await Firma.InicializarFirma();
        }
        /// <summary>
        /// Any EstadoFirma other than Aceptada counts as an error, and IFileService private data is
        /// deleted only on acceptance. Navigation happens in both cases, with HasError telling the
        /// next screen which one it was.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                IsBusy = true;
                var managerMetas = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
                var request = operacionFirmaFinalizar.ToServiceRequest();
                var response = await managerMetas.FinalizarCrearTransferenciaPeriodica(request);

                var respuestaError = response.EstadoFirma != EstadoFirmaOperacionesMeta.Aceptada;
                if (!respuestaError)
                {
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();
                }

                await _navigationService.Navigate<AgregarMetodoAhorroPeriodicoConfirmacionViewModel, AgregarMetodoAhorroPeriodicoConfirmacionViewModelArgs>(new AgregarMetodoAhorroPeriodicoConfirmacionViewModelArgs
                {
                    HasError = respuestaError,
                    IdOperacion = responseIniciar.IdOperacion,
                    Meta = InputParameter.Meta,
                    NuevaTransferenciaPeriodica = InputParameter?.NuevaTransferenciaPeriodica,
                    Flat = InputParameter.Flat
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
        private IMvxCommand visualizarClaveFirmaCommand;
        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                // Built on first access and then reused.
                visualizarClaveFirmaCommand = visualizarClaveFirmaCommand ?? new MvxCommand(ExecuteVisualizarClaveFirmaCommand);
                return visualizarClaveFirmaCommand;
            }
        }

        /// <summary>
        /// Each run flips the flag, so one tap shows the key and the next tap hides it.
        /// </summary>
        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }
        private IMvxCommand visualizarClaveSMSCommand;
        private bool claveFirmaVisible;
        private bool claveSMSVisible;

        public IMvxCommand VisualizarClaveSMSCommand
        {
            get
            {
                visualizarClaveSMSCommand = visualizarClaveSMSCommand ?? new MvxCommand(ExecuteVisualizarClaveSMSCommand);
                return visualizarClaveSMSCommand;
            }
        }
        /// <summary>
        /// Same toggle for the SMS code, kept independent of ClaveFirmaVisible.
        /// </summary>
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


        private IMvxAsyncCommand reenviarSMSCommand;

        /// <summary>
        /// No canExecute is given, so resending is never disabled by this view model.
        /// </summary>
        public IMvxAsyncCommand ReenviarSMSCommand => reenviarSMSCommand ?? (reenviarSMSCommand = new MvxAsyncCommand(
           execute: async () =>
           {
               await ExecuteReenviarSMSCommand();
           }
        ));

        /// <summary>
        /// Waits 100 ms with IsBusy set, then asks Firma to resend the SMS; errors go to
        /// HandleTalvotixError, and IsBusy is cleared in finally.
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

       /// <summary>
       /// Uses the same confirmation as OnBackNavigation but returns a result: false when the user
       /// declines, otherwise what ChangePresentation returns when closing the wizard.
       /// </summary>
       public override async Task<bool> OnCancelRequested()
        {
            if (await RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"), GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo")))
            {
                return await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }

            return false;
        }
    }
}

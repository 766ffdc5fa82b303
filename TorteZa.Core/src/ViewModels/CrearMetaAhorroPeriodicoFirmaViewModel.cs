/*
 * Runs the signing step of a wizard that creates a savings goal funded by periodic transfers.
 * Initialize starts the creation operation through the goals manager, using the goal in
 * InputParameter and the user's full name. If the start succeeds, it builds a signing
 * sub-view-model that uses this class's sign and resend-SMS commands; if the start reports an
 * error, it navigates to the confirmation screen with HasError set. Signing finishes the operation
 * with the manager and always ends on the confirmation screen, marked as an error unless the
 * signature state is Aceptada. Back and cancel both ask the user before closing the whole wizard.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The signing page of the periodic savings-goal wizard; InputParameter supplies the goal and
    /// the Flat data used for navigation and analytics.
    /// </summary>
    public class CrearMetaAhorroPeriodicoFirmaViewModel : BaseWizardViewModel<CrearMetaAhorroPeriodicoFirmaViewModelArgs>
    {
        #region Attributes Talvotix

        /// <summary>
        /// Set by InicializarOperacion before Firma exists, so any signing that reaches
        /// OnFinalizarFirmarOk can read IdOperacion from it.
        /// </summary>
        Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.IniciarOperacionResponse responseIniciar;

        #endregion

        #region Attributes

        /// <summary>
        /// Stays null until the start operation succeeds, and CanExecuteFirmarCommand returns false
        /// while it is null.
        /// </summary>
        FirmaIdentidadViewModel _firma;
        private IMvxAsyncCommand _firmarCommand;
        private IMvxCommand visualizarClaveFirmaCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        private bool claveFirmaVisible;
        private bool claveSMSVisible;
        private IMvxAsyncCommand reenviarSMSCommand;

        public override bool OcultarToolbarInferior => true;

        #endregion

        /// <summary>
        /// Asks for confirmation with the shared wizard texts and closes the whole wizard, not just
        /// this page, only when the user accepts; errors are handled without navigating back.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            try
            {
                var cancel = await RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"),
                GetLocalizedSharedText("WizardCancelTitle"),
                GetLocalizedSharedText("WizardCancelYes"),
                GetLocalizedSharedText("WizardCancelNo"));
                
                if (cancel)
                {
                    await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        public CrearMetaAhorroPeriodicoFirmaViewModel()
        {
        }

        /// <summary>
        /// The base initialization runs first; the start request, then analytics tracking, run in
        /// that order under IsBusy, which the finally block resets even when an error is handled.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));

                // Keeps the page busy for one second before the start request is sent.
                await Task.Delay(1000);
               
                await InicializarOperacion();
                                
                // Analytics are tracked even when the start response had an error and navigation
                // to the confirmation screen has already happened.
                CrearMetaFirmarOrden();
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

        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            set
            {
                SetProperty(ref _firma, value);
            }
        }

        #region Commands

        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                // Created on first access and reused, so the instance handed to Firma is the same
                // one bound here; its enabled state comes from CanExecuteFirmarCommand.
                return _firmarCommand ??= new MvxAsyncCommand(async () =>
                {
                    await ExecuteFirmarCommand();
                },
              CanExecuteFirmarCommand);
            }
        }

        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                // A null result means no finish request is built, and only IsBusy is reset.
                var operacionFirmaFinalizar = await Firma.Firmar();

                if (operacionFirmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException fex)
            {
                // A signing failure carries its own finish data, which is turned into a request
                // for the callback below.
                _log.LogDebug("Error firmando " + fex.Message);

                IOperativasMetasManager _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();

                var request = fex.OperacionFirmaFinalizar.ToServiceRequest();

                // The finish call is passed as a callback, so Firma decides whether and when the
                // operation is finalized after the failure; the return still runs the finally
                // block.
                await Firma.OnFinalizarFirmarError(async () =>
                {
                    await _operativasMetasManager.FinalizarOperacionCreacionMeta(request);
                }, Title);

                return;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Keeps the button disabled until the start succeeds and the sub-view-model reports it can
        /// sign.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Builds the creation request from the goal, starts the operation, and keeps the response
        /// for the finish step.
        /// </summary>
        public async Task InicializarOperacion()
        {
            IOperativasMetasManager _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();

            // The amount goes through Convert.ToDecimal on AmountValue, and the transfers are
            // reshaped by MappingTransferenciasPeriodicasBase.
            var metaRequest = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas.IniciarOperacionCreacionMetaRequest
            {
                NombreCreador = App.Usuario.NombreCompleto,
                Categoria = InputParameter.Meta.Categoria,
                FechaLimite = InputParameter.Meta.FechaObjetivo,
                Importe = Convert.ToDecimal(InputParameter.Meta.ImporteAhorro.AmountValue),
                NombreObjetivo = InputParameter.Meta.Nombre,
                TransferenciasPeriodicas = MappingTransferenciasPeriodicasBase(InputParameter.Meta.MetodosAhorroAsociados.TransferenciasPeriodicas),
                Imagen = InputParameter.Meta.ImagenMeta
            };

            var responseIniciar = await _operativasMetasManager.IniciarOperacionCreacionMeta(metaRequest);

            this.responseIniciar = responseIniciar;

            // On error, the confirmation screen gets only HasError, with no operation id, and
            // Firma stays null, so signing stays disabled.
            if (responseIniciar.Error)
            {
                await _navigationService.Navigate<CrearMetaAhorroPeriodicoConfirmacionViewModel, CrearMetaAhorroPeriodicoConfirmacionViewModelArgs>(new CrearMetaAhorroPeriodicoConfirmacionViewModelArgs() { HasError = true });
            }
            else
            {
                var operacionFirmaIniciar = new OperacionFirmaIniciar(responseIniciar);

                Firma = FirmaIdentidadViewModel.GetInstance(operacionFirmaIniciar, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));

                // Wiring the commands before InicializarFirma means the sub-view-model's buttons
                // already invoke this class's handlers when signing starts.
                Firma.FirmarCommand = FirmarCommand;
                Firma.ReenviarSMSCommand = this.ReenviarSMSCommand;

                await Firma.InicializarFirma();
            }
        }

        /// <summary>
        /// Copies the seven fields of each periodic transfer into the base contract type, keeping
        /// their order. Null or empty input gives an empty list, never null; for example, two
        /// transfers give a list of two.
        /// </summary>
        private List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas.TransferenciaPeriodicaBase> MappingTransferenciasPeriodicasBase(IEnumerable<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas.TransferenciaPeriodica> transferenciasPeriodicas)
        {
            List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas.TransferenciaPeriodicaBase> newTransferenciasPeriodicas =
                new List<Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas.TransferenciaPeriodicaBase>();

            if (transferenciasPeriodicas != null && transferenciasPeriodicas.Any())
            {
                foreach (var transferenciaPeriodica in transferenciasPeriodicas)
                {
                    var newTransferenciaPeriodica = new Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas.TransferenciaPeriodicaBase
                    {
                        CuentaCccMetasDestino = transferenciaPeriodica.CuentaCccMetasDestino,
                        CuentaOrigenCcc = transferenciaPeriodica.CuentaOrigenCcc,
                        FechaComienzo = transferenciaPeriodica.FechaComienzo,
                        Importe = transferenciaPeriodica.Importe,
                        MetaId = transferenciaPeriodica.MetaId,
                        NombreTitular = transferenciaPeriodica.NombreTitular,
                        Periodicidad = transferenciaPeriodica.Periodicidad
                    };

                    newTransferenciasPeriodicas.Add(newTransferenciaPeriodica);
                }
            }

            return newTransferenciasPeriodicas;
        }

        /// <summary>
        /// Sends the finish request and always navigates to confirmation, except when an exception
        /// is handled here.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {

            try
            {
                IsBusy = true;

                IOperativasMetasManager _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();

                var request = operacionFirmaFinalizar.ToServiceRequest();

                var operativaFinalizarResult = await _operativasMetasManager.FinalizarOperacionCreacionMeta(request);

                // Any state other than Aceptada counts as an error, including rejected or pending
                // ones.
                var error = operativaFinalizarResult.EstadoFirma != Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.EstadoFirmaCuentasMetas.Aceptada;

                if (!error)
                {
                    // Private data is deleted only after an accepted signature.
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();
                }

                // The same navigation serves both outcomes; the operation id comes from the stored
                // start response, and Meta and Flat are passed on for the confirmation page.
                await _navigationService.Navigate<CrearMetaAhorroPeriodicoConfirmacionViewModel, CrearMetaAhorroPeriodicoConfirmacionViewModelArgs>(new CrearMetaAhorroPeriodicoConfirmacionViewModelArgs
                {
                    HasError = error,
                    IdOperacion = this.responseIniciar.IdOperacion,
                    Meta = InputParameter.Meta,
                    Flat = InputParameter.Flat
                });
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        /// <summary>
        /// Toggles whether the signing key is shown; no enabled check, so it is always available.
        /// </summary>
        public IMvxCommand VisualizarClaveFirmaCommand =>
            visualizarClaveFirmaCommand ??= new MvxCommand(ExecuteVisualizarClaveFirmaCommand);

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        /// <summary>
        /// Toggles whether the SMS code is shown, independently of the signing key.
        /// </summary>
        public IMvxCommand VisualizarClaveSMSCommand =>
            visualizarClaveSMSCommand ??= new MvxCommand(ExecuteVisualizarClaveSMSCommand);

        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        public bool ClaveFirmaVisible
        {
            get => claveFirmaVisible;
            set => SetProperty(ref claveFirmaVisible, value);
        }

        public bool ClaveSMSVisible
        {
            get => claveSMSVisible;
            set => SetProperty(ref claveSMSVisible, value);
        }

        /// <summary>
        /// Lazily created with no enabled check and handed to Firma in InicializarOperacion; it
        /// assumes Firma is already set when it runs.
        /// </summary>
        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get
            {
                return reenviarSMSCommand ??= new MvxAsyncCommand(async () =>
                {
                    await ExecuteReenviarSMSCommand();
                });
            }
        }

        private async Task ExecuteReenviarSMSCommand()
        {
            try
            {
                IsBusy = true;

                // A short 100 ms pause under IsBusy before asking Firma to resend the SMS.
                await Task.Delay(100);

                await Firma.ReenviarSMS();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
            finally
            {
                IsBusy = false;
            }
        }
        /// <summary>
        /// The &amp;&amp; short-circuits: if the user declines, the presentation change is skipped
        /// and false is returned; otherwise the result of ChangePresentation is returned.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            return await RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"),
                GetLocalizedSharedText("WizardCancelTitle"),
                GetLocalizedSharedText("WizardCancelYes"),
                GetLocalizedSharedText("WizardCancelNo")) &&
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
        }

        /// <summary>
        /// Returns null; this step's analytics are sent by CrearMetaFirmarOrden during Initialize.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        #region DataLayer

        /// <summary>
        /// Tracks step 9 "firma" of the goal-creation process only when InputParameter exists; the
        /// Flat values may be null through the null-conditional chain.
        /// </summary>
        private void CrearMetaFirmarOrden()
        {
            if (InputParameter != null)
            {
                TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("mis finanzas", "mis metas", "crear meta", "9 firma", "", "")
                .WithProcessStep("9")
                .WithProductType("cuentas")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithProcessType("operativa cliente")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProcessStatus("en curso")
                .WithProcessName("crear meta")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithEvent(9, InputParameter?.Flat?.TransactionId)
                .WithProcessTerm("periodico")
                .Build());
            }
        }
        #endregion
    }

    #region Métodos

    /// <summary>
    /// Holds a goal item and an operation Guid; the empty constructor allows creation with an
    /// object initializer.
    /// </summary>
    public class CrearMetaAhorroPeriodicoPasosViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
        public Guid IdOperacion { get; set; }

        public CrearMetaAhorroPeriodicoPasosViewModelArgs()
        { }
    }

    #endregion
}

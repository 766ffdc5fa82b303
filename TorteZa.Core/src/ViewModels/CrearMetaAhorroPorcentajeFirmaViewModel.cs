/*
 * Runs the signing step of a wizard that creates a savings goal funded by a percentage of income.
 * Initialize starts the creation operation on the goals manager using the wizard input. It then
 * builds a FirmaIdentidadViewModel from the response, wires this view model's sign and resend-SMS
 * commands into it, and records an analytics state. Signing goes through Firma.Firmar, then
 * finalizes the operation on the manager and navigates to the confirmation screen with an error
 * flag. The responseIniciar field carries the started operation from initialization to
 * finalization, so signing depends on InicializarOperacion having succeeded first.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class CrearMetaAhorroPorcentajeFirmaViewModel : BaseWizardViewModel<CrearMetaAhorroPorcentajeFirmaViewModelArgs>
    {
        /// <summary>
        /// Set by InicializarOperacion; its IdOperacion is later passed to the confirmation screen
        /// by OnFinalizarFirmarOk.
        /// </summary>
        private Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.IniciarOperacionResponse responseIniciar;

        private FirmaIdentidadViewModel _firma;
        private IMvxAsyncCommand _firmarCommand;
        private IMvxCommand visualizarClaveFirmaCommand;
        private IMvxCommand visualizarClaveSMSCommand;
        private bool claveFirmaVisible;
        private bool claveSMSVisible;
        private IMvxAsyncCommand reenviarSMSCommand;

        public override bool OcultarToolbarInferior => true;

        /// <summary>
        /// Closes the whole wizard only when the user confirms the cancel prompt; any exception
        /// goes to HandleTalvotixError instead of propagating.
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
                await HandleTalvotixError(ex);
            }
        }

        public CrearMetaAhorroPorcentajeFirmaViewModel() { }

        public async override Task Initialize()
        {
            await base.Initialize();
            try
            {
                // IsBusy stays true across the delay and the operation start, and the finally
                // block clears it on every path, including errors.
                IsBusy = true;
                Title = GetLocalizedText("Title");
                await Task.Delay(1000);
                await InicializarOperacion();
                // Runs even when InicializarOperacion returned early after navigating to an error
                // confirmation, because those early returns do not throw.
                CrearMetaFirmarOrden();
            }
            catch (Exception ex)
            {
                // Passes navigateBack: true here, unlike the command handlers, which pass false.
                await HandleTalvotixError(ex, navigateBack: true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public FirmaIdentidadViewModel Firma
        {
            get { return _firma; }
            set { SetProperty(ref _firma, value); }
        }

        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                // Created once and reused; the same instance is handed to Firma in
                // InicializarOperacion, so Firma's button and this property share one CanExecute
                // check.
                return _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteFirmarCommand();
                    },
                    () =>
                    {
                        return CanExecuteFirmarCommand();
                    }
                    ));
            }
        }


        /// <summary>
        /// A null result from Firma.Firmar ends the command without finalizing or navigating.
        /// </summary>
        private async Task ExecuteFirmarCommand()
        {
            try
            {
                IsBusy = true;

                OperacionFirmaFinalizar operacionFirmaFinalizar = await Firma.Firmar();
                if (operacionFirmaFinalizar != null)
                {
                    await OnFinalizarFirmarOk(operacionFirmaFinalizar);
                }
            }
            catch (FirmaIdentidadException ex)
            {
                // A FirmaIdentidadException carries the finalize data, which is sent to
                // FinalizarOperacionCreacionMeta through the callback given to
                // Firma.OnFinalizarFirmarError together with the screen title.
                var _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();

                var request = ex.OperacionFirmaFinalizar.ToServiceRequest();
                await Firma.OnFinalizarFirmarError(async () => await _operativasMetasManager.FinalizarOperacionCreacionMeta(request), Title);
            }
            catch (Exception ex)
            {
                // Other failures pass false as the second argument, where Initialize passes
                // navigateBack: true.
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private bool CanExecuteFirmarCommand()
        {
            // Stays false until InicializarOperacion has created Firma, which happens only when
            // the operation started without error; after that the result comes from
            // Firma.CanExecuteFirmar.
            return Firma != null && Firma.CanExecuteFirmar();
        }

        public async Task InicializarOperacion()
        {
            var _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();

            // Only checks that at least one income-percentage saving exists. A null chain or an
            // empty list sends the user to the error confirmation without starting any operation.
            var primerAhorroPorcentual = InputParameter?.Meta?.MetodosAhorroAsociados?.AhorrosPorcentualesIngresos?.FirstOrDefault();
            if (primerAhorroPorcentual is null)
            {
                await _navigationService.Navigate<CrearMetaAhorroPorcentajeConfirmacionViewModel, CrearMetaAhorroPorcentajeConfirmacionViewModelArgs>(
                     new CrearMetaAhorroPorcentajeConfirmacionViewModelArgs() { HasError = true }
                     );
                return;
            }

            // The request takes the goal data from InputParameter.Meta, converts
            // ImporteAhorro.AmountValue with Convert.ToDecimal, and maps the full list of
            // percentage savings, not just the first.
            var requestIniciar = new IniciarOperacionCreacionMetaRequest()
            {
                NombreCreador = App.Usuario.NombreCompleto,
                Categoria = InputParameter.Meta.Categoria,
                FechaLimite = InputParameter.Meta.FechaObjetivo,
                Importe = Convert.ToDecimal(InputParameter.Meta.ImporteAhorro.AmountValue),
                NombreObjetivo = InputParameter.Meta.Nombre,
                AhorroPorcentual = MappingAhorroPorcentualBase(InputParameter.Meta.MetodosAhorroAsociados.AhorrosPorcentualesIngresos),
                Imagen = InputParameter.Meta.ImagenMeta,
            };

            responseIniciar = await _operativasMetasManager.IniciarOperacionCreacionMeta(requestIniciar);

            // A response flagged Error also ends at the error confirmation. Firma then stays null,
            // so FirmarCommand cannot execute.
            if (responseIniciar.Error)
            {
                await _navigationService.Navigate<CrearMetaAhorroPorcentajeConfirmacionViewModel, CrearMetaAhorroPorcentajeConfirmacionViewModelArgs>(
                     new CrearMetaAhorroPorcentajeConfirmacionViewModelArgs() { HasError = true }
                     );
                return;
            }

            var firmarOperacionRequest = new OperacionFirmaIniciar(responseIniciar);
            // Firma is built from the started operation and receives this view model's commands,
            // so its buttons run the handlers defined here; InicializarFirma is awaited only after
            // that wiring.
            Firma = FirmaIdentidadViewModel.GetInstance(firmarOperacionRequest, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));
            Firma.FirmarCommand = FirmarCommand;
            Firma.ReenviarSMSCommand = ReenviarSMSCommand;
            await Firma.InicializarFirma();
        }

        /// <summary>
        /// Copies each item field by field into the request's base type and keeps the input order.
        /// Null or empty input yields an empty list, never null.
        /// </summary>
        private List<AhorroPorcentualIngresoBase> MappingAhorroPorcentualBase(IEnumerable<AhorroPorcentualIngreso> ahorrosPorcentualesIngresos)
        {
            List<AhorroPorcentualIngresoBase> ahorroPorcentualIngresoBase = new List<AhorroPorcentualIngresoBase>();
            if (ahorrosPorcentualesIngresos is not null && ahorrosPorcentualesIngresos.Any())
            {
                foreach (var item in ahorrosPorcentualesIngresos)
                {
                    AhorroPorcentualIngresoBase porcentualIngresoBase = new AhorroPorcentualIngresoBase()
                    {
                        IbanCuentaMetasDestino = item.IbanCuentaMetasDestino,
                        IbanCuentaOrigen = item.IbanCuentaOrigen,
                        FechaInicio = item.FechaInicio,
                        IdMeta = item.IdMeta,
                        LimiteAhorroMaximo = item.LimiteAhorroMaximo,
                        Porcentaje = item.Porcentaje,
                        NombreUsuario = item.NombreUsuario
                    };
                    ahorroPorcentualIngresoBase.Add(porcentualIngresoBase);
                }
            }
            return ahorroPorcentualIngresoBase;
        }

        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                IsBusy = true;
                var _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
                var request = operacionFirmaFinalizar.ToServiceRequest();
                var response = await _operativasMetasManager.FinalizarOperacionCreacionMeta(request);

                // Only EstadoFirma Aceptada counts as success; every other state sets HasError.
                var hasError = response.EstadoFirma != EstadoFirmaCuentasMetas.Aceptada;
                if (!hasError)
                {
                    // Private data is deleted through IFileService only on an accepted signature,
                    // before navigating.
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();
                }
                // The confirmation receives the operation id from responseIniciar, along with the
                // goal and analytics data from the wizard input.
                await _navigationService.Navigate<CrearMetaAhorroPorcentajeConfirmacionViewModel, CrearMetaAhorroPorcentajeConfirmacionViewModelArgs>(
                    new CrearMetaAhorroPorcentajeConfirmacionViewModelArgs()
                    {
                        HasError = hasError,
                        IdOperacion = responseIniciar.IdOperacion,
                        Meta = InputParameter.Meta,
                        Flat = InputParameter.Flat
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

        #region Ver clave firma
        /// <summary>
        /// Each command toggles its visibility flag; the properties use SetProperty, so bound views
        /// are notified on every flip.
        /// </summary>
        public IMvxCommand VisualizarClaveFirmaCommand => visualizarClaveFirmaCommand ?? (visualizarClaveFirmaCommand = new MvxCommand(ExecuteVisualizarClaveFirmaCommand));

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        public IMvxCommand VisualizarClaveSMSCommand => visualizarClaveSMSCommand ?? (visualizarClaveSMSCommand = new MvxCommand(ExecuteVisualizarClaveSMSCommand));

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
        #endregion
        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get
            {
                return reenviarSMSCommand ?? (reenviarSMSCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteReenviarSMSCommand();
                    }
                    ));
            }
        }

        /// <summary>
        /// IsBusy is set and a 100 ms delay runs before Firma resends the SMS; errors are handled
        /// with false as the second argument and clear IsBusy in finally.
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
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public override async Task<bool> OnCancelRequested()
        {
            // The && short-circuits, so the wizard closes only if the user confirms. The result is
            // true only when both the confirmation and ChangePresentation return true.
            return
                await RequestCancelConfirmationFromUser(GetLocalizedSharedText("WizardCancelMessage"), GetLocalizedSharedText("WizardCancelTitle"), GetLocalizedSharedText("WizardCancelYes"), GetLocalizedSharedText("WizardCancelNo"))
                && await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            // Returns null instead of a data layer; this step's tracking is sent directly by
            // CrearMetaFirmarOrden.
            return null;
        }

        /// <summary>
        /// Reports step 9, signing, of the create-goal process with status "en curso" and term
        /// "porcentaje ingreso". It is skipped entirely when InputParameter is null, and
        /// Flat-derived fields may be null.
        /// </summary>
        private void CrearMetaFirmarOrden()
        {
            if (InputParameter != null)
            {
                TrackState(new DataLayerBuilder()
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
                            .WithEvent(
                                9,
                                InputParameter?.Flat?.TransactionId
                                )
                            .WithProcessTerm("porcentaje ingreso")
                        .Build());
            }
        }
    }
}

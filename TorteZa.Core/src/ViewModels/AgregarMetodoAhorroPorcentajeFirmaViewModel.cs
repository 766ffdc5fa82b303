/*
 * Runs the signing step of a wizard that adds a percentage-of-income saving method to a goal.
 * Initialize sends an initiation request built from the first input entry and, on success, creates
 * a FirmaIdentidadViewModel that uses this class's sign and resend-SMS commands. Signing calls
 * Firma.Firmar. A non-null result is finalized through the goals manager and leads to the
 * confirmation page, while a FirmaIdentidadException gives Firma a callback that finalizes the
 * operation. responseIniciar is stored during initialization and read again when finalizing, so
 * the sign path depends on initialization having finished. Going back or cancelling closes the
 * wizard only after the user confirms.
 */
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using MvvmCross;
using MvvmCross.Commands;
using System.Security.Cryptography;
using System.Threading.Tasks;


namespace TorteZa.Core.ViewModels
{
    public class AgregarMetodoAhorroPorcentajeFirmaViewModel : BaseWizardViewModel<AgregarMetodoAhorroPorcentajeFirmaViewModelArgs>
    {

        /// <summary>
        /// Set by InicializarOperacion and read by OnFinalizarFirmarOk for IdOperacion; it stays
        /// null if the initiation call throws before returning.
        /// </summary>
        IniciarOperacionResponse responseIniciar;

        public override bool OcultarToolbarInferior => true;

        /// <summary>
        /// Asks the shared cancel question and closes the wizard only if the user confirms;
        /// declining leaves the page unchanged, and any exception goes to HandleTalvotixError.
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
                    await _navigationService.ChangePresentation(
                        new CloseWizardPresentationHint(false));
                }

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        public AgregarMetodoAhorroPorcentajeFirmaViewModel()
        {

        }

        /// <summary>
        /// Order matters: the base initialization runs first, then the busy flag, the title and a
        /// fixed one-second pause, and only then the service call; IsBusy is cleared in finally
        /// even when the call fails.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
              
                await Task.Delay(1000); // Para evitar problemas con el acceso a disco, y que aparezca el circulo de carga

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

        public FirmaIdentidadViewModel Firma
        {
            get => _firma;
            set => SetProperty(ref _firma, value);
        }

        IMvxAsyncCommand _firmarCommand;
        /// <summary>
        /// Created once on first read and cached, so the instance handed to Firma is the same one
        /// the view binds to; the last argument turns off concurrent executions, so a second tap
        /// while signing is still running does not start another run.
        /// </summary>
        public IMvxAsyncCommand FirmarCommand
        {
            get
            {
                _firmarCommand = _firmarCommand ?? new MvxAsyncCommand(async () =>
                                                  {
                                                      await ExecuteFirmarCommand();
                                                  },
                                                  () => { return CanExecuteFirmarCommand(); },
                                                  false);

                return _firmarCommand;
            }
        }

        /// <summary>
        /// A null result from Firma.Firmar ends the method with nothing further done; only a
        /// non-null result moves on to finalization.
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
                // A signing failure carries its own finalize data; the request is built here and
                // wrapped in a callback, and whether and when it runs is left to
                // Firma.OnFinalizarFirmarError.
                IOperativasMetasManager _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();

                FinalizarOperacionRequest finalizarOperacionRequest = ex.OperacionFirmaFinalizar.ToServiceRequest();

                await Firma.OnFinalizarFirmarError(async () =>
                                         {
                                             //* Si es error de firma --> finalizar operación
                                             await _operativasMetasManager.FinalizarCreacionAhorroPorcentualMeta(finalizarOperacionRequest);
                                         },
                                         Title);
               
                return;
            }
            catch (Exception ex)
            {
                // Any other exception goes to the general handler, and the user stays on this
                // page.
                await HandleTalvotixError(ex);
                return;
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// False until InicializarOperacion has created Firma, for example when initiation returned
        /// an error; after that the answer is delegated to Firma.
        /// </summary>
        private bool CanExecuteFirmarCommand()
        {
            return Firma != null && Firma.CanExecuteFirmar();
        }

        public async Task InicializarOperacion()
        {
            IOperativasMetasManager _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();

            // Only the first entry of the list is used; a null or empty list gives a null entry.
            AhorroPorcentualIngreso limiteIngreso = InputParameter?.NuevosAhorrosPorcentualesIngresos?.FirstOrDefault();

            // With a null entry, the IBANs are null, FechaInicio falls back to its type's default
            // and both Convert.ToDecimal calls return 0; InputParameter.Meta must be non-null
            // because Id is read without a null check.
            IniciarCreacionAhorroPorcentualMetaRequest request = new IniciarCreacionAhorroPorcentualMetaRequest()
            { 
                FechaInicio = limiteIngreso?.FechaInicio ?? default,
                IbanCuentaMetasDestino = limiteIngreso?.IbanCuentaMetasDestino,
                IbanCuentaOrigen = limiteIngreso?.IbanCuentaOrigen,
                IdMeta = this.InputParameter.Meta.Id,
                LimiteAhorroMaximo = Convert.ToDecimal(limiteIngreso?.LimiteAhorroMaximo),
                NombreUsuario = App.Usuario.NombreCompleto,
                Porcentaje = Convert.ToDecimal(limiteIngreso?.Porcentaje), 
            };
            responseIniciar = await _operativasMetasManager.IniciarCreacionAhorroPorcentualMeta(request);

            // When the service flags an error, the user goes straight to confirmation with
            // HasError set; Firma is never created, so the sign command stays disabled.
            if (responseIniciar.Error)
            {
                await _navigationService.Navigate<AgregarMetodoAhorroPorcentajeConfirmacionViewModel, AgregarMetodoAhorroPorcentajeConfirmacionViewModelArgs>(new AgregarMetodoAhorroPorcentajeConfirmacionViewModelArgs()
                {
                    HasError = true,
                });

                return;
            }


            OperacionFirmaIniciar iniciarFirma = new OperacionFirmaIniciar(responseIniciar);

            // The two localized texts are passed to the signing component, which is built from the
            // initiation response.
            Firma = FirmaIdentidadViewModel.GetInstance(iniciarFirma, GetLocalizedText("Continuar"), GetLocalizedText("Firma"));

            // Both commands are wired before InicializarFirma runs, so the signing view's buttons
            // run this class's ExecuteFirmarCommand and ExecuteReenviarSMSCommand.
            Firma.FirmarCommand = this.FirmarCommand;
            Firma.ReenviarSMSCommand = this.ReenviarSMSCommand;

            await Firma.InicializarFirma();
        }

        /// <summary>
        /// Finalizes the signed operation and opens the confirmation page for every outcome that
        /// does not throw.
        /// </summary>
        public async Task OnFinalizarFirmarOk(OperacionFirmaFinalizar operacionFirmaFinalizar)
        {
            try
            {
                IsBusy = true;

                IOperativasMetasManager _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();

                FinalizarOperacionRequest request = operacionFirmaFinalizar.ToServiceRequest();

                FinalizarCreacionAhorroPorcentualMetaResponse finalizarOperacionResponse = await _operativasMetasManager.FinalizarCreacionAhorroPorcentualMeta(request);

                // Any state other than Aceptada counts as an error. For example, Aceptada gives
                // false, so private data is deleted and HasError is false; any other state keeps
                // the data and sends HasError true.
                bool esErrorFinalizarOperacion = finalizarOperacionResponse.EstadoFirma != EstadoFirmaOperacionesMeta.Aceptada;

                if (!esErrorFinalizarOperacion)
                {
                    Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();
                }

                // Tanto en completado como pendiente se navega a la página de confirmación. 
                // El texto de la página de confirmación será el que se mostrará en cada caso. En el caso de firma pendiente
                // se muestra un mensaje de error.
                await _navigationService.Navigate<AgregarMetodoAhorroPorcentajeConfirmacionViewModel, AgregarMetodoAhorroPorcentajeConfirmacionViewModelArgs>(
                    new AgregarMetodoAhorroPorcentajeConfirmacionViewModelArgs()
                {
                    HasError = esErrorFinalizarOperacion,
                    IdOperacion = responseIniciar.IdOperacion,
                    Meta = InputParameter.Meta,
                    NuevosAhorrosPorcentualesIngresos = InputParameter?.NuevosAhorrosPorcentualesIngresos,
                    Flat = InputParameter.Flat
                });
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
        public IMvxCommand VisualizarClaveFirmaCommand
        {
            get
            {
                // Lazily created and cached; each run flips ClaveFirmaVisible, and because the
                // flag starts false, the first run shows the key.
                visualizarClaveFirmaCommand = visualizarClaveFirmaCommand ?? new MvxCommand(ExecuteVisualizarClaveFirmaCommand);
                return visualizarClaveFirmaCommand;
            }
        }

        private void ExecuteVisualizarClaveFirmaCommand()
        {
            ClaveFirmaVisible = !ClaveFirmaVisible;
        }

        private IMvxCommand visualizarClaveSMSCommand;
        public IMvxCommand VisualizarClaveSMSCommand
        {
            get
            {
                // Same lazy pattern; each run flips ClaveSMSVisible between hidden and shown.
                visualizarClaveSMSCommand = visualizarClaveSMSCommand ?? new MvxCommand(ExecuteVisualizarClaveSMSCommand);
                return visualizarClaveSMSCommand;
            }
        }

        private void ExecuteVisualizarClaveSMSCommand()
        {
            ClaveSMSVisible = !ClaveSMSVisible;
        }

        private bool claveFirmaVisible;
        /// <summary>
        /// Bound visibility flag; SetProperty raises change notification only when the value
        /// changes.
        /// </summary>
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

        private IMvxAsyncCommand reenviarSMSCommand;
        public IMvxAsyncCommand ReenviarSMSCommand
        {
            get
            {
                reenviarSMSCommand = reenviarSMSCommand ?? new MvxAsyncCommand(ExecuteReenviarSMSCommand);
                return reenviarSMSCommand;
            }
        }

        /// <summary>
        /// Waits 100 ms before asking Firma to resend the SMS; it relies on Firma having been
        /// created by InicializarOperacion, and any exception goes to HandleTalvotixError.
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
        /// The &amp;&amp; short-circuits, so ChangePresentation runs only after the user confirms;
        /// the result is true only when the user confirms and the presentation change also returns
        /// true.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            return await RequestCancelConfirmationFromUser(
                           GetLocalizedSharedText("WizardCancelMessage"),
                           GetLocalizedSharedText("WizardCancelTitle"),
                           GetLocalizedSharedText("WizardCancelYes"),
                           GetLocalizedSharedText("WizardCancelNo"))
                   &&
                   await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
        }

    }
}

/*
 * Handles the first wizard step, where the user chooses how many holders the new account will
 * have. Two mutually exclusive flags back the two choices, and each setter refreshes
 * ContinuarCommand, which is enabled only when the single-holder option is chosen. Picking several
 * holders shows a notice and tracks that option as unavailable. If the user answers yes, the flags
 * switch to single holder and the flow continues at once. Continuing writes the process term into
 * the shared Flat model and passes that same model to the documentation step.
 */
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.Logging;

namespace TorteZa.Core.ViewModels
{
    public class ContratarCuentaConTuCasaNumeroTitularesViewModelArgs : BaseViewModelArgs
    {
    }

    public class ContratarCuentaConTuCasaNumeroTitularesViewModel : BaseReturnableWizardViewModel<ContratarCuentaConTuCasaNumeroTitularesViewModelArgs>
    {
        /// <summary>
        /// Only the two select commands set these flags, and always as an opposite pair.
        /// </summary>
        private bool _unititularSeleccionado;
        private bool _multititularSeleccionado;
        private IMvxCommand _seleccionarUnititularCommand;
        private IMvxAsyncCommand _selececcionarMultitularCommand;
        private IMvxAsyncCommand _continuarCommand;

        protected override bool IsNonReturnableCheckpoint => false; // 1er paso de wizard: se puede volver atrás

        public override bool UsarAspaParaCancelar => true;

        public ContratarCuentaConTuCasaNumeroTitularesViewModel() : base()
        {

        }
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                InicioNumeroTitularesFlat();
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
        public bool UnititularSeleccionado
        {
            get { return _unititularSeleccionado; }
            set
            {
                // Reading ContinuarCommand here creates it lazily if needed, so setting a flag
                // before the command is bound still works.
                SetProperty(ref _unititularSeleccionado, value);
                ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged();
            }
        }
        public bool MultititularSeleccionado
        {
            get { return _multititularSeleccionado; }
            set
            {
                SetProperty(ref _multititularSeleccionado, value);
                ((IMvxCommand)ContinuarCommand).RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Comando para marcar el checkbox de seleccionar unititular.
        /// </summary>
        public IMvxCommand SeleccionarUnititularCommand
        {
            get
            {
                return _seleccionarUnititularCommand ??
                    (_seleccionarUnititularCommand = new MvxCommand(() =>
                    {
                        ExecuteSeleccionarUnititularCommand();
                    }));
            }
        }
        private void ExecuteSeleccionarUnititularCommand()
        {
            // Unititular is set first, so Continuar is re-evaluated twice and ends enabled.
            UnititularSeleccionado = true;
            MultititularSeleccionado = false;
        }
        /// <summary>
        /// Comando para marcar el checkbox de seleccionar multititular.
        /// </summary>
        public IMvxAsyncCommand SeleccionarMultitularCommand
        {
            get
            {
                return _selececcionarMultitularCommand ??
                    (_selececcionarMultitularCommand = new MvxAsyncCommand(async () =>
                    {
                        await ExecuteSeleccionarMultitularCommand();
                    }));
            }
        }
        private async Task ExecuteSeleccionarMultitularCommand()
        {
            try
            {
                // Selecting multi-holder disables Continuar before the dialog shows.
                UnititularSeleccionado = false;
                MultititularSeleccionado = true;
                var confirmYes = await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedText("AvisoMultitularNoDisponible"),
                                    GetLocalizedText("AvisoMultitularNoDisponibleTitulo"),
                                    GetLocalizedSharedText("Si"),
                                    GetLocalizedSharedText("No"));

                // Tracked after the dialog closes, whatever the user answered.
                NoEsPosibleVariosTitularesFlat(); //Aviso multitular No disponible
                // A "no" answer leaves multi-holder selected, so Continuar stays disabled until
                // single holder is picked.
                if (confirmYes)
                {
                    UnititularSeleccionado = true;
                    MultititularSeleccionado = false;
                    await ExecuteContinuarCommand();
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }
        /// <summary>
        /// Comando para continuar con la siguiente pagina
        /// </summary>
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                return _continuarCommand ??
                    (_continuarCommand = new MvxAsyncCommand(async () =>
                    {
                        await ExecuteContinuarCommand();
                    }, () =>
                    {
                        return CanExecuteContinuarCommand();
                    }));
            }
        }
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // Flat is read without a null check, so a missing Flat throws and reaches
                // HandleTalvotixError. The multi-holder path sets UnititularSeleccionado to true
                // before calling this, so there the term is "en solitario".
                InputParameter.Flat.ProcessTerm = UnititularSeleccionado ? "en solitario" : "con otra persona";
                // The same Flat object is passed on, so the term written above reaches the next
                // step.
                ContratarCuentaConTuCasaDocumentacionViewModelArgs inputParameter = new ContratarCuentaConTuCasaDocumentacionViewModelArgs
                {
                    //Modelo Datalayer
                    Flat = InputParameter?.Flat
                };
                await _navigationService.Navigate<ContratarCuentaConTuCasaDocumentacionViewModel, ContratarCuentaConTuCasaDocumentacionViewModelArgs>(inputParameter);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }
        private bool CanExecuteContinuarCommand()
        {
            // Multi-holder never enables continuing.
            return UnititularSeleccionado;
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Step 1 with status "iniciado" and event 1. No process term is sent, because nothing has
        /// been chosen yet.
        /// </summary>
        private void InicioNumeroTitularesFlat()
        {
            var dictionaryCuentaConTuCasa = new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("cuentas", "contratacion cuenta con tu casa", "1 inicio", "", "", "")
                .WithProductName("cuenta con tu casa").WithProductType("cuentas").WithProductCode("")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessStep("1").WithProcessType("contratacion").WithProcessName("contratacion cuenta con tu casa")
                .WithProcessStatus("iniciado")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(1, InputParameter?.Flat?.TransactionId)
                .Build();

            TrackState(dictionaryCuentaConTuCasa);
        }

        private void NoEsPosibleVariosTitularesFlat()
        {
            // Sends the term "con otra persona" directly, since Flat.ProcessTerm is not set on
            // this path.
            var dictionaryCuentaConTuCasa = new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("cuentas", "contratacion cuenta con tu casa", "lo sentimos", "no es posible varios titulares", "", "")
                .WithProductName("cuenta con tu casa").WithProductType("cuentas").WithProductCode("")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessType("contratacion").WithProcessName("contratacion cuenta con tu casa")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithProcessTerm("con otra persona")
                .Build();

            TrackState(dictionaryCuentaConTuCasa);
        }
    }
}

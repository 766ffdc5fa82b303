/*
 * Ends a transfer between goals with two exits. The summary command copies the origin goal,
 * destination goal, amount and operation date from the navigation args into the summary screen's
 * args, navigates there, and then records an analytics state. The close command resets the
 * presentation to the root. Initialize only sets the localized title while the busy flag is
 * raised. Every failure, in Initialize or in a command, goes to HandleTalvotixError, and only the
 * Initialize path asks for back navigation.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Confirmation screen after a transfer between goals: the user can view the summary or close
    /// back to the root.
    /// </summary>
    public class TraspasoMetaConfirmacionViewModel : BaseReturnableWizardViewModel<TraspasoMetaConfirmacionViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public TraspasoMetaConfirmacionViewModel()
            : base()
        {
        }

        public override async System.Threading.Tasks.Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Busy state is held for half a second before the screen is shown.
                await System.Threading.Tasks.Task.Delay(500);
            }
            catch (System.Exception ex)
            {
                // Only an initialization failure passes navigateBack: true; the command handlers
                // below call HandleTalvotixError with its defaults.
                await HandleTalvotixError(ex, navigateBack: true);
            }
            finally
            {
                // Runs whether the delay completes or throws, so this method does not leave the
                // busy flag set.
                IsBusy = false;
            }
        }

        #region Commands
        private IMvxAsyncCommand _verResumenCommand;
        /// <summary>
        /// Built lazily on first read and cached in the field, so bindings get the same command
        /// instance each time.
        /// </summary>
        public IMvxAsyncCommand VerResumenCommand =>
            _verResumenCommand ??= new MvxAsyncCommand(
            async () =>
            {
                await ExecuteVerResumenCommand();
            },
            () =>
            {
                return CanExecuteVerResumenCommand();
            });

        private async System.Threading.Tasks.Task ExecuteVerResumenCommand()
        {
            try
            {
                // With a null InputParameter every field here is null and navigation still
                // proceeds; Flat is not copied into the summary args.
                TraspasoMetaResumenViewModelArgs argsNavigate = new()
                {
                    MetaOrigen = InputParameter?.MetaOrigen,
                    MetaDestino = InputParameter?.MetaDestino,
                    Importe = InputParameter?.Importe,
                    FechaOperacion = InputParameter?.FechaOperacion
                };
                // The analytics event is recorded only after navigation returns without throwing;
                // a navigation failure skips tracking.
                await _navigationService.Navigate<TraspasoMetaResumenViewModel, TraspasoMetaResumenViewModelArgs>(argsNavigate);

                RegistrarResumenAdobe();
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        /// <summary>
        /// Always true, so the summary is available as soon as the screen is shown and nothing
        /// needs to raise CanExecuteChanged.
        /// </summary>
        private bool CanExecuteVerResumenCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand =>
           _cerrarCommand ??= new MvxAsyncCommand(
           async () =>
           {
               await ExecuteCerrarCommand();
           },
           () =>
           {
               return CanExecuteCerrarCommand();
           });

        private async System.Threading.Tasks.Task ExecuteCerrarCommand()
        {
            try
            {
                // Same root reset as the error screen's VolverAInicioCommand.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteCerrarCommand()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Sends the "resumen operacion" analytics state with the Flat context; null Flat values
        /// are passed through as-is.
        /// </summary>
        private void RegistrarResumenAdobe()
        {
            // Unlike the detail screen's step-5 state, this one sets no process step, status or
            // event; the fourth subsection is fixed to "resumen operacion" and the last two are
            // empty strings.
            var dl = new DataLayerBuilder()
                .WithSubsections("mis finanzas", "mis metas", InputParameter?.Flat?.Subsection3, "resumen operacion", "", "")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("cuentas")
                .WithProductCode(InputParameter?.Flat?.ProductCode)
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .Build();
            TrackState(dl);
        }
    }
}

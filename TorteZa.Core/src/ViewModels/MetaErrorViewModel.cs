/*
 * Shows the error screen of the goals-account contracting flow. IsNonReturnableCheckpoint is true,
 * which the returnable wizard base uses to treat this screen as a point the flow cannot go back
 * to. Cerrar sends a RootViewPresentationHint to the navigation service, and Volver sends a
 * CloseWizardPresentationHint; both are non-animated and any failure goes to HandleTalvotixError.
 * The analytics data layer names the "error" subsection, but unlike the other steps it sets no
 * step number, status or event.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Declares no members of its own. The Flat value read in GenerarDataLayer comes from
    /// BaseViewModelArgs.
    /// </summary>
    public class MetaErrorViewModelArgs : BaseViewModelArgs
    {
        public MetaErrorViewModelArgs()
        {
        }
    }
    public class MetaErrorViewModel : BaseReturnableWizardViewModel<MetaErrorViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public MetaErrorViewModel()
        {
        }
        /// <summary>
        /// Raises and then clears the busy flag. The finally block releases it even if the base
        /// initialisation path throws.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region Cerrar command

        private IMvxAsyncCommand? _cerrarCommand;

        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ??= new MvxAsyncCommand(
                execute: async () => { await ExecuteCerrarCommand(); });

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // Asks the presenter to return to the root view without animation, leaving the
                // whole navigation stack.
                var p = new RootViewPresentationHint(animated: false);
                await _navigationService.ChangePresentation(p);
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }


        #endregion

        #region Volver command

        private IMvxAsyncCommand? _volverCommand;

        public IMvxAsyncCommand VolverCommand => _volverCommand ??= new MvxAsyncCommand(
                execute: async () => { await ExecuteVolverCommand(); },
                canExecute: () => CanExecuteVolverCommand());

        private async Task ExecuteVolverCommand()
        {
            try
            {
                // Asks the presenter to close only the wizard without animation, unlike the root
                // hint used by CerrarCommand.
                var p = new CloseWizardPresentationHint(animated: false);
                await _navigationService.ChangePresentation(p);
            }
            catch (System.Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVolverCommand()
        {
            return true;
        }       

        #endregion

        /// <summary>
        /// The transaction id is read null-conditionally, so missing arguments produce a null value
        /// instead of an exception.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return new DataLayerBuilder()
                   .WithSubsections("mis finanzas", "mis metas", "contratacion cuenta metas", "error", "", "")
                   .WithProductType("cuentas")
                   .WithProductName("cuenta ahorro metas")
                   .WithProcessType("contratacion")
                   .WithProcessName("contratacion cuenta metas")
                   .WithTransactionID(this.InputParameter?.Flat?.TransactionId)
                   .WithProcessOrigin("mis finanzas")
                   .Build();
        }
    }

}

/*
 * Shows the screen that confirms a completed Bizum baja: Initialize sets the title and sends a
 * "completado" analytics event for step 3. From here the user can open the summary screen, which
 * receives the current analytics Flat, or return to the app's root view. Back navigation runs the
 * same root-view command, so it never returns to earlier wizard screens. Errors in either command
 * are handled without navigating back.
 */
using TorteZa.Core.JaltatixManagers.Bizum;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.ViewModels.Bizum;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Adds nothing to BaseViewModelArgs; the Flat read by RegistrarConfirmacionFlat comes from the
    /// base args.
    /// </summary>
    public class BizumBajaConfirmacionViewModelArgs : BaseViewModelArgs
    {
    }

    public class BizumBajaConfirmacionViewModel : BaseReturnableWizardViewModel<BizumBajaConfirmacionViewModelArgs>
    {
        #region "Commands"
        IMvxAsyncCommand _verResumenCommand;
        IMvxAsyncCommand _irAInicioCommand;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;
        #endregion

        public BizumBajaConfirmacionViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                RegistrarConfirmacionFlat();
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

        public IMvxAsyncCommand VerResumenCommand
        {
            get
            {
                _verResumenCommand = _verResumenCommand ?? new MvxAsyncCommand(
                    async () => { await ExecuteVerResumenCommand(); },
                    () => { return CanExecuteVerResumenCommand(); });
                return _verResumenCommand;
            }
        }

        /// <summary>
        /// Opens the summary screen without awaiting a result, passing on the analytics data so
        /// that screen can report within the same process.
        /// </summary>
        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                var args = new BizumBajaResumenViewModelArgs()
                {
                    Flat = InputParameter?.Flat
                };

                await _navigationService.Navigate<BizumBajaResumenViewModel, BizumBajaResumenViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private bool CanExecuteVerResumenCommand()
        {
            return true;
        }

        public IMvxAsyncCommand IrAInicioCommand
        {
            get
            {
                _irAInicioCommand = _irAInicioCommand ?? new MvxAsyncCommand(
                    async () => { await ExecuteIrAInicioCommand(); },
                    () => { return CanExecuteIrAInicioCommand(); });
                return _irAInicioCommand;
            }
        }

        /// <summary>
        /// Returning to the root view ends the wizard. Any failure is reported while the user stays
        /// on this screen.
        /// </summary>
        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private bool CanExecuteIrAInicioCommand()
        {
            return true;
        }
        /// <summary>
        /// Redirecting back to IrAInicioCommand keeps the user from stepping back into a wizard
        /// that has already finished.
        /// </summary>
        public override Task OnBackNavigation() => IrAInicioCommand.ExecuteAsync();

        #region "datalayer"

        /// <summary>
        /// The process name is read from Flat here rather than fixed, so it reports whatever an
        /// earlier screen stored there.
        /// </summary>
        private void RegistrarConfirmacionFlat()
        {
            TrackState(new DataLayerBuilder()
                    .WithSubsections(
                        sub1: "cuentas",
                        sub2: "baja bizum",
                        sub3: "3 operacion ok")
                    .WithProductName(InputParameter.Flat?.ProductName)
                    .WithProductType("cuentas")
                    .WithProductArea("particulares")
                    .WithProductCode(InputParameter.Flat?.ProductCode)
                    .WithTransactionID(InputParameter.Flat?.TransactionId)
                    .WithProcessStep("3")
                    .WithProcessType("operativa cliente")
                    .WithProcessName(InputParameter.Flat?.ProcessName)
                    .WithProcessStatus("completado")
                    .WithProcessOrigin(InputParameter.Flat?.ProcessOrigin)
                    .WithEvent(paso: 13, InputParameter?.Flat?.TransactionId).Build());
        }
        #endregion
    }
}

/*
 * Backs the last, successful screen of a Bizum sign-up wizard. Initialize sets the localized title
 * and sends one analytics state built from the Flat data in its arguments, marking step 5 as
 * completed. The view binds to four commands, each created on first read: three open an external
 * wallet through IProveedoresPagoExternosService, and one closes the whole wizard without
 * animation. Back navigation runs that same close command, so pressing back leaves the flow
 * instead of returning to earlier steps.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace  TorteZa.Core.ViewModels
{
    /// <summary>
    /// Adds no members of its own; the Flat data read by the analytics call comes from the
    /// inherited base arguments.
    /// </summary>
    public class BizumAltaConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public BizumAltaConfirmacionViewModelArgs() : base()
        {

        }
    }

    public class BizumAltaConfirmacionViewModel : BaseReturnableWizardViewModel<BizumAltaConfirmacionViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        #region "Commands"        
        /// <summary>
        /// Backing fields for the command properties below. Each is filled on first read and then
        /// reused, so every binding gets the same command instance.
        /// </summary>
        private IMvxAsyncCommand _abrirGooglePayCommand;
        private IMvxAsyncCommand _abrirSamsungPayCommand;
        private IMvxAsyncCommand _abrirApplePayCommand;
        private IMvxAsyncCommand _irAInicioCommand;
        #endregion

        #region "constructors"


        public BizumAltaConfirmacionViewModel() : base()
        {

        }
        #endregion


        public override async Task Initialize()
        {
            // base.Initialize runs before the try, so its own failures are not routed through
            // HandleTalvotixError here.
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The analytics call sits inside the try, so an exception while building the data
                // layer goes to HandleTalvotixError with true, unlike the command handlers, which
                // pass false. IsBusy is cleared in finally in both cases.
                RegistrarConfirmacionFlat();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true, "Client Operation");
            }
            finally
            {
                IsBusy = false;

            }
        }

        public IMvxAsyncCommand AbrirGooglePayCommand
        {
            get
            {

                // CanExecute is fixed at true, so the Google Pay command is always enabled; the
                // Samsung Pay command below does the same.
                return _abrirGooglePayCommand ?? (_abrirGooglePayCommand = new MvxAsyncCommand(async () => await ExecuteAbrirGooglePayCommand(),
                    () => true));
            }
        }

        async Task ExecuteAbrirGooglePayCommand()
        {

            try
            {
                // The service is resolved from the IoC container on each execution instead of
                // being kept in a field. Any exception, including one from resolution, is handled
                // by the catch below.
                var proveedoresPagoExternosService = Mvx.IoCProvider.Resolve<IProveedoresPagoExternosService>();
                await proveedoresPagoExternosService.AbrirGooglePay();

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation");
            }

        }

        public IMvxAsyncCommand AbrirSamsungPayCommand
        {
            get
            {

                return _abrirSamsungPayCommand ?? (_abrirSamsungPayCommand = new MvxAsyncCommand(async () => await ExecuteAbrirSamsungPayCommand(),
                    () => true));
            }
        }

        async Task ExecuteAbrirSamsungPayCommand()
        {

            try
            {
                var proveedoresPagoExternosService = Mvx.IoCProvider.Resolve<IProveedoresPagoExternosService>();
                await proveedoresPagoExternosService.AbrirSamsungPay();

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation");
            }


        }
        public IMvxAsyncCommand AbrirApplePayCommand
        {
            get
            {

                // Enabled only while App.IsiOS() returns true, so on other platforms bound
                // controls see this command as unavailable.
                return _abrirApplePayCommand ?? (_abrirApplePayCommand = new MvxAsyncCommand(async () => await ExecuteAbrirApplePayCommand(),
                    () => CanExecuteAbrirApplePayCommand()));
            }
        }

        async Task ExecuteAbrirApplePayCommand()
        {           

            try
            {
                var proveedoresPagoExternosService = Mvx.IoCProvider.Resolve<IProveedoresPagoExternosService>();
                await proveedoresPagoExternosService.AbrirApplePay();

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation");
            }


        }
        private bool CanExecuteAbrirApplePayCommand()
        {
            return App.IsiOS();
        }

        public IMvxAsyncCommand IrAInicioCommand
        {
            get
            {

                return _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(),
                    () => CanExecuteIrAInicioCommand()));
            }
        }

        async Task ExecuteIrAInicioCommand()
        {

            try
            {
                // Closes the wizard without animation instead of stepping back. The error screen
                // of this flow uses RootViewPresentationHint instead.
                var hint = new CloseWizardPresentationHint(animated: false);
                await _navigationService.ChangePresentation(hint);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation");
            }

        }
        private bool CanExecuteIrAInicioCommand()
        {
            return true;

        }

        private void RegistrarConfirmacionFlat()
        {
            // Step 5 state with status completado. Every Flat field is read through ?., so a null
            // Flat sends nulls to the builder. Event 13 carries the same transaction id.
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("cuentas", "alta bizum", "5 operacion ok", "", "", "")
                .WithProductName(InputParameter.Flat?.ProductName)
                .WithProductType("cuentas")
                .WithProductArea("particulares")
                .WithProductCode(InputParameter.Flat?.ProductCode)
                .WithTransactionID(InputParameter.Flat?.TransactionId)
                .WithProcessStep("5")
                .WithProcessType("operativa cliente")
                .WithProcessName(InputParameter.Flat?.ProcessName)
                .WithProcessStatus("completado")
                .WithProcessOrigin(InputParameter.Flat?.ProcessOrigin)
                .WithEvent(13, InputParameter?.Flat?.TransactionId)
                .Build());
        }

        public override Task OnBackNavigation()
        {
            // System back reuses the close command, so back leaves the wizard, and any failure
            // goes through that command's error handling.
            return IrAInicioCommand.ExecuteAsync();
        }
    }
}

/*
 * Confirmation screen of the ApagarEncenderTarjeta wizard, where the user can open a summary or
 * leave. The arguments carry the selected card and one requested EnumOperatoria value for each of
 * three channels. VerResumenCommand copies them, plus Flat, unchanged into
 * ApagarEncenderTarjetaResumenViewModel's arguments. Back navigation and cancel both present
 * CloseWizardPresentationHint instead of the base behaviour.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for this screen: the selected card plus the requested state for Cajeros, Internet and
    /// ComerciosElectronicos. All four are passed on as they are.
    /// </summary>
    public class ApagarEncenderTarjetaConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public TarjetasItemViewModel TarjetaSeleccionada { get; set; }
        public EnumOperatoriaCajeroServiceResponse OperarEnCajeros { get; set; }
        public EnumOperatoriaInternetServiceResponse OperarEnInternet { get; set; }
        public EnumOperatoriaComercioServiceResponse OperarEnComerciosElectronicos { get; set; }
    }
    public class ApagarEncenderTarjetaConfirmacionViewModel : BaseReturnableWizardViewModel<ApagarEncenderTarjetaConfirmacionViewModelArgs>
    {
        #region ViewModel Parameters & Properties

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        #endregion

        public ApagarEncenderTarjetaConfirmacionViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

            }
            catch (Exception ex)
            {
                // Failures while setting the title go to HandleTalvotixError with an extra true
                // argument, unlike the command handlers below.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region ViewModel Exposed Properties & Commands

        public IMvxAsyncCommand VerResumenCommand
        {
            get
            {
                _verResumenCommand = _verResumenCommand ?? new MvxAsyncCommand(async () => await ExecuteVerResumenCommand(), CanExecuteVerResumenCommand);
                return _verResumenCommand;
            }
        }
        private IMvxAsyncCommand _verResumenCommand;
        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // The three enum values are read without a null-conditional, so this command
                // expects InputParameter to be set. If it is not, the exception is caught and sent
                // to HandleTalvotixError.
                ApagarEncenderTarjetaResumenViewModelArgs viewModelArgs = new()
                {
                    TarjetaSeleccionada = InputParameter?.TarjetaSeleccionada,
                    Flat = InputParameter?.Flat,
                    OperarEnCajeros = InputParameter.OperarEnCajeros,
                    OperarEnInternet = InputParameter.OperarEnInternet,
                    OperarEnComerciosElectronicos = InputParameter.OperarEnComerciosElectronicos
                };
                await this._navigationService.Navigate<ApagarEncenderTarjetaResumenViewModel, ApagarEncenderTarjetaResumenViewModelArgs>(viewModelArgs);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteVerResumenCommand()
        {
            return true;
        }
        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                _cerrarCommand = _cerrarCommand ?? new MvxAsyncCommand(async () => await ExecuteCerrarCommand());
                return _cerrarCommand;
            }
        }
        private IMvxAsyncCommand _cerrarCommand;
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // Leaves for the root view rather than stepping back through the wizard.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        /// <summary>
        /// Back and cancel both lead to CloseWizardPresentationHint, so neither takes the user to
        /// the previous screen.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return _navigationService.ChangePresentation(new CloseWizardPresentationHint());
        }
        public override Task<bool> OnCancelRequested()
        {
            return _navigationService.ChangePresentation(new CloseWizardPresentationHint());
        }
        #endregion
    }
}

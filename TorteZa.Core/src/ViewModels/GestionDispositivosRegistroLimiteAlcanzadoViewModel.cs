using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// ViewModel arguments for device registration limit reached view model
    /// </summary>
    public class GestionDispositivosRegistroLimiteAlcanzadoViewModelArgs : BaseViewModelArgs
    {
    }

    /// <summary>
    /// View model for the view that is displayed when the device register fails when the device limit is reached
    /// The user can try to update a device or return to the application root
    /// </summary>
    public class GestionDispositivosRegistroLimiteAlcanzadoViewModel : BaseWizardViewModel<GestionDispositivosRegistroLimiteAlcanzadoViewModelArgs>
    {
        #region private fields
        /// <summary>
        /// Cerrar closes the wizard and Salir returns to the application root; the two commands use
        /// different presentation hints.
        /// </summary>
        private IMvxAsyncCommand _cerrarCommand;
        private IMvxAsyncCommand _salirCommand;
        #endregion

        #region constructors
        public GestionDispositivosRegistroLimiteAlcanzadoViewModel()
            : base()
        {
        }
        #endregion

        public async override Task Initialize()
        {
            // The base initialization runs first, presumably filling InputParameter, which
            // GenerarDataLayer reads later.
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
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

        #region commands

        /// <summary>
        /// Command releated to the action of click on the ccancel button which takes to the security device list
        /// </summary>
        public IMvxAsyncCommand CerrarCommand =>
            _cerrarCommand ?? (_cerrarCommand =
            new MvxAsyncCommand(async () =>
            {
                await ExecuteCerrarCommand();
            }));

        /// <summary>
        /// Allows to navigate to security device view model
        /// </summary>
        /// <returns></returns>
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // Closing the wizard rather than navigating returns the user to whatever screen
                // opened the wizard.
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Command releated to the action of click on the exit button which takes to the home
        /// </summary>
        public IMvxAsyncCommand SalirCommand =>
            _salirCommand ?? (_salirCommand =
            new MvxAsyncCommand(async () =>
            {
                await ExecuteSalirCommand();
            }));

        /// <summary>
        /// Allows to navigate to the application root
        /// </summary>
        /// <returns></returns>
        private async Task ExecuteSalirCommand()
        {
            try
            {
                // RootViewPresentationHint clears the navigation stack back to the application
                // root instead of only closing the wizard.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        #endregion

        /// <summary>
        /// The subsections list always has six slots, and the unused trailing ones are passed as
        /// empty strings.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return new AdobeAnalyticsService.DataLayerBuilder()
                .WithPageContentType("error:limite alcanzado")
                .WithSubsections("control dispositivos", "alta dispositivo seguro", "error", "limite alcanzado", "", "")
                .WithProductType("control dispositivos")
                .WithProcessType("operativa cliente")
                .WithProcessName("alta dispositivo seguro")
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .Build();
        }
    }
}

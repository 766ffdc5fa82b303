/*
 * Shows the screen for a user who is already registered. Initialize only sets the localized title.
 * The one command tells the user, through an alert dialog, to recover their credentials. Back
 * navigation asks for confirmation and, when the user confirms, pops to the root.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Localization;
using MvvmCross.Presenters.Hints;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Adds no members beyond what BaseViewModelArgs defines.
    /// </summary>
    public class AltaTalvotixDirectoUsuarioExistenteViewModelArgs : BaseViewModelArgs
    {
    }

    /// <summary>
    /// Derives from BaseWizardViewModel rather than the returnable variant, so no checkpoint flag
    /// is overridden here.
    /// </summary>
    public class AltaTalvotixDirectoUsuarioExistenteViewModel : BaseWizardViewModel<AltaTalvotixDirectoUsuarioExistenteViewModelArgs>
    {
        #region Commands

        private IMvxAsyncCommand _recordarDatosCommand;
        #endregion

        public AltaTalvotixDirectoUsuarioExistenteViewModel() : base()
        {
                     
        }
     
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy is set and then cleared in finally, even though only the localized title
                // is loaded.
                IsBusy = true;
                Title = GetLocalizedText("Title");
          
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        #region Commands

        public IMvxAsyncCommand RecordarDatosCommand
        {
            get
            {
                // Built once without a CanExecute predicate, so the command is always enabled.
                _recordarDatosCommand = _recordarDatosCommand ??
                    new MvxAsyncCommand(
                        async () =>
                        {
                            await ExecuteRecordarDatosCommand();
                        });

                return _recordarDatosCommand;
            }
        }

        private async Task ExecuteRecordarDatosCommand()
        {
            try
            {
                // Awaited, so any failure while showing the alert reaches the catch below; all
                // three texts come from shared localization keys.
                await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("RecuperaTusClaves"), GetLocalizedSharedText("LoSentimos"), GetLocalizedSharedText("Ok"));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.bank.example/forms/informacion");
            }
        }

        #endregion

        #region PRIVATE

        public override async Task OnBackNavigation()
        {
            // When the exit is confirmed, the wizard stack is cleared back to the root; cancelling
            // leaves the user on this screen.
            if (await _navigationService.ShowConfirmationDialogAsync(GetLocalizedSharedText("EstasSeguroDescripcion"),
                                                                     GetLocalizedSharedText("EstasSeguro"),
                                                                     GetLocalizedSharedText("Salir"),
                                                                     GetLocalizedSharedText("Cancelar")))
            {
                await _navigationService.ChangePresentation(new MvxPopToRootPresentationHint());
            }
        }

        #endregion
    }
}

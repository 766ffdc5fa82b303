/*
 * Shows the service's welcome image and lets the user open one of four screens. Initialize sets
 * the title and loads the image, with IsBusy set for the duration. Each of the four commands is
 * created on first read and cached. Each handler builds that screen's args with the incoming Flat,
 * awaits navigation, and sends any exception to HandleTalvotixError without the second argument.
 * GenerarDataLayer gives only the top-level analytics subsections for this menu.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CorreosCash;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Entry menu for the service: withdraw, deposit, my operations and "what is". Each option
    /// passes the incoming Flat on, so later screens report the same analytics origin.
    /// </summary>
    public  class CorreosCashWelcomeViewModel : BaseWizardViewModel<CorreosCashWelcomeViewModelArgs>
    {
        private byte[] _rutaImagen;

        public CorreosCashWelcomeViewModel() : base()
        {
        }

        /// <summary>
        /// base.Initialize is awaited before the try, so an exception from it is not handled here
        /// and IsBusy is never set.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                RutaImagen = await ObtenerImagen("correoscashwelcome");
            }
            catch (Exception ex)
            {
                // As in the other screens' Initialize methods, true is passed here, while the
                // command handlers below call HandleTalvotixError with one argument.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                // Runs after both success and failure, so the busy indicator is always cleared
                // even when the image fails to load.
                IsBusy = false;
            }
        }

        public byte[] RutaImagen
        {
            get { return _rutaImagen; }
            set { SetProperty(ref _rutaImagen, value); }
        }     

        private IMvxAsyncCommand _sacarEfectivoCommand;
        /// <summary>
        /// The cached instance means the view's binding and any later read share one command. No
        /// can-execute delegate is given, so the command is not disabled by a check of its own.
        /// </summary>
        public IMvxAsyncCommand SacarEfectivoCommand => _sacarEfectivoCommand ?? (_sacarEfectivoCommand = new MvxAsyncCommand(ExecuteSacarEfectivoCommand));
        private async Task ExecuteSacarEfectivoCommand()
        {
            try
            {

                // A null InputParameter gives a null Flat rather than an exception, because of the
                // null-conditional access.
                CorreosCashSacarEfectivoViewModelArgs param = new()
                {
                    Flat = this.InputParameter?.Flat
                };

                // Navigation is awaited inside the try, so an error thrown while opening the next
                // screen is handled here instead of escaping the command.
                await _navigationService.Navigate<CorreosCashSacarEfectivoViewModel,CorreosCashSacarEfectivoViewModelArgs>(param); 
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private IMvxAsyncCommand _ingresarEfectivoCommand;
        public IMvxAsyncCommand IngresarEfectivoCommand => _ingresarEfectivoCommand ?? (_ingresarEfectivoCommand = new MvxAsyncCommand(ExecuteIngresarEfectivoCommand));
        private async Task ExecuteIngresarEfectivoCommand()
        {
            try
            {
                CorreosCashIngresarEfectivoViewModelArgs param = new()
                {
                    Flat = this.InputParameter?.Flat
                };

                await _navigationService.Navigate<CorreosCashIngresarEfectivoViewModel,CorreosCashIngresarEfectivoViewModelArgs>(param); 
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Same pattern as the two commands above, with only the target view model and its args
        /// type changed.
        /// </summary>
        private IMvxAsyncCommand _misOperacionesCommand;
        public IMvxAsyncCommand MisOperacionesCommand => _misOperacionesCommand ?? (_misOperacionesCommand = new MvxAsyncCommand(ExecuteMisOperacionesCommand));
        private async Task ExecuteMisOperacionesCommand()
        {
            try
            {
                CorreosCashMisOperacionesViewModelArgs param = new()
                {
                    Flat = this.InputParameter?.Flat
                };

                await _navigationService.Navigate<CorreosCashMisOperacionesViewModel,CorreosCashMisOperacionesViewModelArgs>(param);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private IMvxAsyncCommand _queEsCorreosCashCommand;
        public IMvxAsyncCommand QueEsCorreosCashCommand => _queEsCorreosCashCommand ?? (_queEsCorreosCashCommand = new MvxAsyncCommand(ExecuteQueEsCorreosCashCommand));
        private async Task ExecuteQueEsCorreosCashCommand()
        {
            try
            {
                CorreosCashQueEsViewModelArgs param = new()
                {
                    Flat = this.InputParameter?.Flat
                };

                await _navigationService.Navigate<CorreosCashQueEsViewModel, CorreosCashQueEsViewModelArgs>(param);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        public async override Task OnBackNavigation()
        {
            // Back closes only this screen and does not close the whole wizard.
            await _navigationService.Close(this);
        }

        public override Dictionary<string, string> GenerarDataLayer()
        {
            // Only the first two subsection levels are filled. The "what is" screen adds "que es
            // correos cash" as the third level to the same two, so reports can tell the menu apart
            // from the screens it opens.
            var result = new DataLayerBuilder()
             .WithSubsections("cuentas", "correos cash", "", "", "", "")
             .WithProductType("cuentas")
             .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
             .Build();

            return result;
        }
    }
}

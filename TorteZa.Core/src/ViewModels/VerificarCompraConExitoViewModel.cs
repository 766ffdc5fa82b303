/*
 * Shows a success message for a verified purchase and hides the bottom toolbar. The message is
 * built on initialization from the purchase's origin and amount. SalirCommand leaves the screen by
 * one of four routes, chosen by whether a user is signed in and whether the app runs on Android.
 */
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Messages;
using TorteZa.Core.Managers;
using MvvmCross.Base;
using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels
{
    public class VerificarCompraConExitoViewModel : BaseViewModel<VerificarCompraConExitoViewModelArgs>
    {

        public VerificarCompraConExitoViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                // The localized "Mensaje" text must have placeholders {0} for the origin and {1}
                // for the amount; a missing Compra throws and is routed to HandleTalvotixError.
                Mensaje = string.Format(GetLocalizedText("Mensaje"), InputParameter.Compra.Origen, InputParameter.Compra.Importe.ToString());

                // The toolbar is hidden only after the message is formatted, so this line is
                // skipped if formatting throws.
                MostrarToolbarInferior = false;


            }
            catch (Exception Ex)
            {
                await HandleTalvotixError(Ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }



        private string _mensaje;
        public string Mensaje
        {
            get => _mensaje;
            set
            {
                SetProperty(ref _mensaje, value);
            }
        }



        //SALIR
        private IMvxAsyncCommand _salirCommand;
        public IMvxAsyncCommand SalirCommand => _salirCommand ?? (_salirCommand = new MvxAsyncCommand(ExecuteSalirCommand, CanExecuteSalirCommand));
        /// <summary>
        /// Without a user, Android closes the current activity while other platforms log out to the
        /// public home. With a user, Android navigates to HomeResumenViewModel while other
        /// platforms reset to the root view without animation.
        /// </summary>
        private async Task ExecuteSalirCommand()
        {

            try
            {
                if (App.Usuario == null)
                {
                    if (App.IsAndroid())
                    {
                        await _navigationService.ChangePresentation(new CloseCurrentAndroidActivityPresentationHint());
                    }
                    else
                    {

                        await _navigationService.ChangePresentation(new LogOutPresenterHint<HomePublicV2ViewModel>());
                    }
                }
                else
                {
                    if (App.IsAndroid())
                    {
                        await _navigationService.Navigate<HomeResumenViewModel>();
                    }
                    else
                    {

                        await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
                    }
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        /// <summary>
        /// Always returns true, so the command is never disabled.
        /// </summary>
        private bool CanExecuteSalirCommand()
        {
            return true;
        }



    }
}

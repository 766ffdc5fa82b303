/*
 * Shows an error message passed in by the caller and hides the bottom toolbar. SalirCommand leaves
 * the screen by the same four routes as the purchase success screen, based on signed-in state and
 * platform.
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
    /// <summary>
    /// The only argument is the message text, which is shown as given, without localization or
    /// formatting.
    /// </summary>
    public class VerificarCompraErrorViewModelArgs
    {
        public string Mensaje { get; set; }
    }
    public class VerificarCompraErrorViewModel : BaseViewModel<VerificarCompraErrorViewModelArgs>
    {

        public VerificarCompraErrorViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();


            try
            {
                IsBusy = true;

                // A null InputParameter throws here and goes to HandleTalvotixError, so
                // MostrarToolbarInferior is left unchanged.
                Mensaje = InputParameter.Mensaje;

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
        /// <summary>
        /// Built without a can-execute delegate, so the command is always executable.
        /// </summary>
        public IMvxAsyncCommand SalirCommand => _salirCommand ?? (_salirCommand = new MvxAsyncCommand(ExecuteSalirCommand));
        /// <summary>
        /// Without a user, it closes the Android activity or logs out to the public home. With a
        /// user, it navigates to HomeResumenViewModel on Android or resets to the root view
        /// elsewhere.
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
            catch (Exception Ex)
            {
                await HandleTalvotixError(Ex, false);
            }
        }



    }
}

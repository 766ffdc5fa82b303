/*
 * Shows the failure message after an add or remove favourite request is rejected, choosing the
 * localized text from EsAgregar. Its logic matches the confirmation screen: continue, cancel and
 * back all run one command that navigates to AsiDeFacilViewModel. The only difference is the
 * localization keys, which resolve against this view model's own texts. Any change to this flow
 * probably needs the same change in the confirmation view model to keep the two in step.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion.VideosTutoriales;
using TorteZa.Core.JaltatixManagers;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace TorteZa.Core.ViewModels
{
    public class AsiDeFacilErrorViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// True selects the DescripcionAgregar text and false selects DescripcionQuitar; the adding
        /// screen sends true when the response is rejected.
        /// </summary>
        public bool EsAgregar { get; set; }
    }
    public class AsiDeFacilErrorViewModel : BaseReturnableWizardViewModel<AsiDeFacilErrorViewModelArgs>
    {
        private string _descripcion;

        private IMvxAsyncCommand _continuarCommand;
      
        public override bool UsarAspaParaCancelar => true;

        protected override bool IsNonReturnableCheckpoint => true;

        public AsiDeFacilErrorViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
                // The description is chosen once during Initialize and is not recalculated later
                // if the arguments change.
                Descripcion = InputParameter.EsAgregar ? GetLocalizedText("DescripcionAgregar") : GetLocalizedText("DescripcionQuitar");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", string.Empty, -1, "https://www.bank.example/forms/informacion");
            }

            finally
            {
                IsBusy = false;
            }
        }
        public string Descripcion { get => _descripcion; set => SetProperty(ref _descripcion, value); }

        public IMvxAsyncCommand ContinuarCommand => _continuarCommand
           ?? (_continuarCommand = new MvxAsyncCommand(
                async () => await ExecuteContinuarCommand(),
                () => CanExecuteContinuarCommand()));

        /// <summary>
        /// Moves on to AsiDeFacilViewModel; an exception goes to the handler and the error screen
        /// stays visible.
        /// </summary>
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                await _navigationService.Navigate<AsiDeFacilViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.bank.example/forms/informacion");
            }
        }
        private bool CanExecuteContinuarCommand()
        {
            return true;
        }

        /// <summary>
        /// Runs the continue command, so cancelling also leads to AsiDeFacilViewModel; it then
        /// returns true.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await ContinuarCommand.ExecuteAsync();
            return true;
        }

        /// <summary>
        /// Back navigation also ends on AsiDeFacilViewModel rather than on the screen that failed.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await ContinuarCommand.ExecuteAsync();
        }
    }
}

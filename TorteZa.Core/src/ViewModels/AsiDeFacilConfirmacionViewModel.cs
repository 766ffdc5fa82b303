/*
 * Shows the success message after a favourite video is added or removed, picking one of two
 * localized descriptions from the EsAgregar argument. The continue command, a cancel request and
 * back navigation all run the same command, which navigates to AsiDeFacilViewModel. So every way
 * out of this screen lands in the same place, and there is no path back to the request screen.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion.VideosTutoriales;
using TorteZa.Core.JaltatixManagers;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class AsiDeFacilConfirmacionViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// True selects the DescripcionAgregar text and false selects DescripcionQuitar; the adding
        /// screen always sends true.
        /// </summary>
        public bool EsAgregar { get; set; }
    }
    public class AsiDeFacilConfirmacionViewModel : BaseReturnableWizardViewModel<AsiDeFacilConfirmacionViewModelArgs>
    {
        private string _descripcion;
        private IMvxAsyncCommand _continuarCommand;

        public override bool UsarAspaParaCancelar => true;
        protected override bool IsNonReturnableCheckpoint => true;
        public AsiDeFacilConfirmacionViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));
                // The flag only chooses between two localization keys. If InputParameter is null
                // this line throws, the handler runs, and Descripcion keeps its previous value.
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
        /// Navigates forward to AsiDeFacilViewModel instead of closing. Navigation failures go to
        /// the handler with the same arguments Initialize uses, except the second one is false.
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
        /// Goes to the same destination as continue and then reports true to the caller.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await ContinuarCommand.ExecuteAsync();
            return true;
        }

        /// <summary>
        /// Back goes forward to AsiDeFacilViewModel as well, not to the previous screen.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await ContinuarCommand.ExecuteAsync();
        }
    }
}

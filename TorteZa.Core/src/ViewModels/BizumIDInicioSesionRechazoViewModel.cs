/*
 * Defines the arguments and the view model for another wizard result screen: Initialize sets Title
 * and Descripcion from localized texts while IsBusy is true, errors go to HandleTalvotixError, and
 * both IrInicioCommand and back navigation close the wizard through CloseWizardPresentationHint.
 */
using TorteZa.Core.JaltatixManagers.BizumID;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class BizumIDInicioSesionRechazoViewModelArgs
    {
        public string NombreComercio { get; set; }
    }

    public class BizumIDInicioSesionRechazoViewModel : BaseReturnableWizardViewModel<BizumIDInicioSesionRechazoViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        public BizumIDInicioSesionRechazoViewModel()
        {
        }

        public override async Task Initialize()
        {
            // Runs outside the try, so errors from the base class bypass HandleTalvotixError here.
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // A non-empty NombreComercio, say "Tienda", fills the placeholder of the
                // Descripcion text; otherwise DescripcionCompleta is shown unformatted.
                Descripcion = !string.IsNullOrEmpty(InputParameter?.NombreComercio) ? string.Format(GetLocalizedText("Descripcion"), InputParameter?.NombreComercio) : GetLocalizedText("DescripcionCompleta");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private string _Descripcion;
        public string Descripcion
        {
            get { return _Descripcion; }
            set { SetProperty(ref _Descripcion, value); }
        }

        private IMvxAsyncCommand _irInicioCommand;
        public IMvxAsyncCommand IrInicioCommand =>
            _irInicioCommand ?? (_irInicioCommand = new MvxAsyncCommand(async () => {
                await IrInicioCommandExecute();
            }));

        private async Task IrInicioCommandExecute()
        {
            await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
        }

        /// <summary>
        /// Back does the same as IrInicioCommand, so leaving the screen either way closes the whole
        /// wizard rather than stepping back.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
        }
    }
}

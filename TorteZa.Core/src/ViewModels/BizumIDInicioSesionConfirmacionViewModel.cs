/*
 * Declares the argument type and the view model for a wizard confirmation screen: Initialize
 * builds Title and Descripcion from localized texts, optionally naming a merchant, and both
 * IrInicioCommand and back navigation close the wizard with a CloseWizardPresentationHint. IsBusy
 * brackets the text building, and any error is routed to HandleTalvotixError.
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
    public class BizumIDInicioSesionConfirmacionViewModelArgs
    {
        public string NombreComercio { get; set; }
    }

    public class BizumIDInicioSesionConfirmacionViewModel : BaseReturnableWizardViewModel<BizumIDInicioSesionConfirmacionViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        public BizumIDInicioSesionConfirmacionViewModel()
        {
        }

        public override async Task Initialize()
        {
            // Awaited before the try, so a failure in base initialization is not handled by the
            // catch below.
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // With NombreComercio "Tienda" the name fills the Descripcion text's placeholder;
                // a null argument or an empty name uses DescripcionCompleta as is, without
                // formatting.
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
        /// <summary>
        /// Built once on first read; the lambda awaits the presentation change, so the command's
        /// task completes only after it.
        /// </summary>
        public IMvxAsyncCommand IrInicioCommand =>
            _irInicioCommand ?? (_irInicioCommand = new MvxAsyncCommand(async () => {
                await IrInicioCommandExecute();
            }));

        private async Task IrInicioCommandExecute()
        {
            await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
        }

        public override async Task OnBackNavigation()
        {
            await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
        }
    }
}

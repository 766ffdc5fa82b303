/*
 * Defines the arguments and the view model for a wizard error screen. Initialize sets Title and
 * picks Descripcion: a caller-supplied MensajeError wins, otherwise a localized text naming the
 * merchant, or a generic one when there is no name. IrInicioCommand and back navigation both close
 * the wizard with CloseWizardPresentationHint.
 */
using TorteZa.Core.JaltatixManagers.BizumID;
using TorteZa.Core.Presenters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Bizum.BizumID;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class BizumIDInicioSesionErrorViewModelArgs
    {
        public string NombreComercio { get; set; }
        public string MensajeError { get; set; }
    }

    public class BizumIDInicioSesionErrorViewModel : BaseReturnableWizardViewModel<BizumIDInicioSesionErrorViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        public BizumIDInicioSesionErrorViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Fallback text, computed even when MensajeError will replace it: a name such as
                // "Tienda" is formatted into the Descripcion text, while an empty or missing name
                // gives DescripcionCompleta.
                string descripcionDefecto = !string.IsNullOrEmpty(InputParameter?.NombreComercio) ? string.Format(GetLocalizedText("Descripcion"), InputParameter?.NombreComercio) : GetLocalizedText("DescripcionCompleta"); ;

                // InputParameter is read here without a null check, so a null argument throws and
                // the exception goes to HandleTalvotixError, leaving Descripcion unset.
                Descripcion = !string.IsNullOrEmpty(InputParameter.MensajeError) ? InputParameter.MensajeError : descripcionDefecto;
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

        public override async Task OnBackNavigation()
        {
            await _navigationService.ChangePresentation(new CloseWizardPresentationHint());
        }
    }
}

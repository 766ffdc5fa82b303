/*
 * Shows the screen for a declined consent: Initialize sets the title and a description built from
 * the merchant name, and IrInicioCommand and back navigation both close the wizard with the same
 * hint.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
	public class BizumIDRegistroRechazoViewModel : BaseReturnableWizardViewModel<BizumIDRegistroRechazoViewModelArgs>
	{
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public BizumIDRegistroRechazoViewModel()
		{
		}

        public override async Task Initialize()
        {
            // Base initialization completes before the busy flag is raised, so IsBusy covers only
            // the text setup.
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // A non-empty NombreComercio fills the Descripcion template; a null or empty one
                // falls back to DescripcionCompleta.
                Descripcion = !string.IsNullOrEmpty(InputParameter?.NombreComercio) ? string.Format(GetLocalizedText("Descripcion"), InputParameter?.NombreComercio) : GetLocalizedText("DescripcionCompleta");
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

        private string _Descripcion;

        public string Descripcion
        {
            get => _Descripcion;
            set => SetProperty(ref _Descripcion, value);
        }

        private IMvxAsyncCommand? _irInicioCommand;

        public IMvxAsyncCommand IrInicioCommand => _irInicioCommand ??= new MvxAsyncCommand(async () =>
        {
            await IrInicioCommandExecute();
        }
        );

        private async Task IrInicioCommandExecute()
        {
            // Uses the same close hint as back navigation, so the button and the system back
            // action end the flow the same way.
            await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
        }

        public override async Task OnBackNavigation()
        {
            await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
        }
    }

	/// <summary>
	/// Carries only the merchant name; without one, the screen shows the generic description.
	/// </summary>
	public class BizumIDRegistroRechazoViewModelArgs
	{
        public string NombreComercio { get; set; }
    }
}

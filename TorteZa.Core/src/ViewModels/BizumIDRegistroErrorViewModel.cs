/*
 * Shows the failure screen of the consent flow: Initialize picks the description text, and
 * IrInicioCommand and back navigation both close the wizard with the same hint. The argument class
 * carries the merchant name and an optional error message.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
	public class BizumIDRegistroErrorViewModel : BaseReturnableWizardViewModel<BizumIDRegistroErrorViewModelArgs>
	{
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public BizumIDRegistroErrorViewModel()
		{
		}
		public override async Task Initialize()
		{
			await base.Initialize();
			try
			{
				IsBusy = true;
				Title = GetLocalizedText("Title");
                var descripcion = !string.IsNullOrEmpty(InputParameter?.NombreComercio) ? string.Format(GetLocalizedText("Descripcion"), InputParameter?.NombreComercio) : GetLocalizedText("DescripcionCompleta");
                // An error message from the arguments wins over both localized texts; with no
                // message, a non-empty NombreComercio fills the Descripcion template, otherwise
                // DescripcionCompleta is shown.
                Descripcion = !string.IsNullOrEmpty(InputParameter?.MensajeError) ? InputParameter?.MensajeError: descripcion;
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
            await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
        }

        public override async Task OnBackNavigation()
        {
            await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
        }
    }

	/// <summary>
	/// Filled by the signing screen: on a start failure only NombreComercio is set, while on a
	/// signature that is not accepted MensajeError carries the response message.
	/// </summary>
	public class BizumIDRegistroErrorViewModelArgs
	{
        public string NombreComercio { get; set; }
        public string MensajeError { get; set; }
    }
}

/*
 * Collects the new four-digit Bizum key twice. Once both entries match, Continuar opens the
 * signing screen with the key as Pin in BizumAltaClaveBizumFirmaViewModelArgs. Each PIN setter
 * refreshes ContinuarCommand's enabled state, and two toggle commands control whether each field
 * shows its text.
 */
using System;
using MvvmCross.Commands;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross.Navigation;

namespace TorteZa.Core.ViewModels
{
	public class BizumAltaClaveBizumViewModelArgs : BaseViewModelArgs
	{
		public BizumAltaClaveBizumViewModelArgs()
		{

		}
	}

	public class BizumAltaClaveBizumViewModel : BaseReturnableWizardViewModel<BizumAltaClaveBizumViewModelArgs>
	{
		protected override bool IsNonReturnableCheckpoint => true;

		public BizumAltaClaveBizumViewModel()
			: base()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
			try
			{
				IsBusy = true;
				Title = GetLocalizedText("Title");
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

		public override bool UsarAspaParaCancelar => true;

		private IMvxAsyncCommand _ContinuarCommand;
		/// <summary>
		/// Both fields start empty rather than null because CanExecuteContinuarCommand reads their
		/// Length, and a null value would make that check throw.
		/// </summary>
		private string _pin = string.Empty;
		private string _confirmarPin = string.Empty;
		private IMvxCommand visualizarClavePinCommand;
		private bool clavePinVisible;

		public string Pin
		{
			get => _pin;
			set
			{
				SetProperty(ref _pin, value);
				// Re-evaluates CanExecute on every change, so the button's enabled state follows
				// each edit of either field.
				ContinuarCommand.RaiseCanExecuteChanged();
			}
		}

		public string ConfirmarPin
		{
			get => _confirmarPin;
			set
			{
				SetProperty(ref _confirmarPin, value);
				ContinuarCommand.RaiseCanExecuteChanged();
			}
		}

		public IMvxAsyncCommand ContinuarCommand => _ContinuarCommand = _ContinuarCommand ?? new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand());

		private async Task ExecuteContinuarCommand()
		{
			try
			{
				BizumAltaClaveBizumFirmaViewModelArgs bizumAltaClaveBizumFirmaViewModelArgs = new BizumAltaClaveBizumFirmaViewModelArgs
				{
					Pin = Pin
				};
				// Only Pin is passed on; ConfirmarPin serves just to enable the command.
				await _navigationService.Navigate<BizumAltaClaveBizumFirmaViewModel, BizumAltaClaveBizumFirmaViewModelArgs>(bizumAltaClaveBizumFirmaViewModelArgs);
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex);
			}
		}

		/// <summary>
		/// Enabled only when both values are four characters long, equal and made of digits. For
		/// example, "1234"/"1234" gives true, "1234"/"1243" fails the equality test, and
		/// "12a4"/"12a4" passes length and equality but fails the digit test.
		/// </summary>
		private bool CanExecuteContinuarCommand()
		{
			if (Pin.Length == 4 && ConfirmarPin.Length == 4 && Pin == ConfirmarPin)
			{
				var containsNumbers = Pin.ToCharArray().All(x => Char.IsDigit(x));
				if (containsNumbers)
				{
					return true;
				}
			}
			return false;
		}

		public IMvxCommand VisualizarClavePinCommand => visualizarClavePinCommand = visualizarClavePinCommand ?? new MvxCommand(ExecuteVisualizarClavePinCommand);

		private void ExecuteVisualizarClavePinCommand()
		{
			ClavePinVisible = !ClavePinVisible;
		}
		public bool ClavePinVisible { get => clavePinVisible; set => SetProperty(ref clavePinVisible, value); }

		private IMvxCommand visualizarConfirmarClavePinCommand;

		private bool confirmarClavePinVisible;

		public IMvxCommand VisualizarConfirmarClavePinCommand => visualizarConfirmarClavePinCommand = visualizarConfirmarClavePinCommand ?? new MvxCommand(ExecuteVisualizarConfirmarClavePinCommand);

		private void ExecuteVisualizarConfirmarClavePinCommand()
		{
			ConfirmarClavePinVisible = !ConfirmarClavePinVisible;
		}
		public bool ConfirmarClavePinVisible { get => confirmarClavePinVisible; set => SetProperty(ref confirmarClavePinVisible, value); }
		private IMvxAsyncCommand _irAInicioCommand;
		/// <summary>
		/// Leaves by changing presentation with a RootViewPresentationHint rather than closing this
		/// view model directly.
		/// </summary>
		public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand = _irAInicioCommand ?? new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(), () => CanExecuteIrAInicioCommand());
		private async Task ExecuteIrAInicioCommand()
		{
			try
			{
				await _navigationService.ChangePresentation(new Presenters.RootViewPresentationHint());
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex);
			}
		}
		private bool CanExecuteIrAInicioCommand()
		{
			return true;
		}
	}
}

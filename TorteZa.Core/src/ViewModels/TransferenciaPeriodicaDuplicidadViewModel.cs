/*
 * Wizard step that warns of a possibly duplicated periodic transfer and returns the user's choice
 * to whoever opened it. Initialize builds a localized message from the amount and the masked IBAN
 * passed in the arguments. The two commands close the screen with a BoolViewModelResult: true to
 * go on, false to correct the data. Failures in initialization or closing are sent to
 * HandleTalvotixError.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Models;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
	public class TransferenciaPeriodicaDuplicidadViewModelArgs : BaseViewModelArgs
	{
		public AmountViewModel Importe { get; set; }

		public string Iban { get; set; }
	}

	public class TransferenciaPeriodicaDuplicidadViewModel : BaseReturnableWizardViewModel<TransferenciaPeriodicaDuplicidadViewModelArgs, BoolViewModelResult>
	{
		#region Heder properties
		protected override bool IsNonReturnableCheckpoint => false;
		public override bool UsarAspaParaCancelar => true;
		#endregion

		#region Constructors
		public TransferenciaPeriodicaDuplicidadViewModel()
		{
		}

		public override async Task Initialize()
		{
			await base.Initialize();
			try
			{
				IsBusy = true;
				Title = GetLocalizedText("Title");
				// The message is only set after this 300 ms pause, while IsBusy is still true.
				await Task.Delay(300);
				// Placeholder {0} receives the Importe object through its string formatting and
				// {1} the IBAN masked by OfuscarNumero; a null InputParameter throws here and
				// lands in the catch.
				Mensaje = string.Format(GetLocalizedText("Mensaje"), InputParameter.Importe, StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter.Iban));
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
		#endregion

		#region Mensaje
		private string _Mensaje;
		public string Mensaje
		{ get { return _Mensaje; } set { SetProperty(ref _Mensaje, value); } }
		#endregion

		#region ContinuarCommand
		private IMvxAsyncCommand _ContinuarCommand;
		public IMvxAsyncCommand ContinuarCommand => _ContinuarCommand = _ContinuarCommand ??
			new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand());

		private async Task ExecuteContinuarCommand()
		{
			try
			{
				// Closing with true is how the caller learns the user chose to continue.
				await _navigationService.Close(this, new BoolViewModelResult(true));
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex, false);
			}
		}

		private bool CanExecuteContinuarCommand()
		{
			return true;
		}
		#endregion

		#region RectificarCommand
		private IMvxAsyncCommand _RectificarCommand;
		public IMvxAsyncCommand RectificarCommand => _RectificarCommand = _RectificarCommand ??
			new MvxAsyncCommand(async () => await ExecuteRectificarCommand(), () => CanExecuteRectificarCommand());

		private async Task ExecuteRectificarCommand()
		{
			try
			{
				// Returns false, the opposite of ContinuarCommand, so the caller can tell the two
				// choices apart.
				await _navigationService.Close(this, new BoolViewModelResult(false));
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex, false);
			}
		}

		private bool CanExecuteRectificarCommand()
		{
			return true;
		}
		#endregion
	}
}

/*
 * Information screen about transfers. Initialize hides the bottom toolbar before the base
 * initialization runs, sets the localized title, and loads image bytes for the key
 * "acercadetransferencias" into RutaImagen for the view. Both the back command and system back
 * navigation close the screen through ExecuteVolverAtrasCommand, so errors while closing are
 * handled the same way.
 */
using MvvmCross.Commands;
using TorteZa.Core.Models;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;

namespace TorteZa.Core.ViewModels
{
	public class TransferenciasAcercaDeViewModel : BaseReturnableWizardViewModel
	{
		#region Heder properties
		protected override bool IsNonReturnableCheckpoint => false;
		#endregion

		public override async Task Initialize()
		{
			MostrarToolbarInferior = false; 
			await base.Initialize();
			Title = GetLocalizedText("Title");
			// Initialize has no try/catch, so a failure while loading the image propagates to its
			// caller.
			RutaImagen = await ObtenerImagen("acercadetransferencias");
		}

		#region RutaImagen
		private byte[] _rutaImagen;
		public byte[] RutaImagen
		{ get { return _rutaImagen; } set { SetProperty(ref _rutaImagen, value); } }
		#endregion

		#region VolverAtrasCommand
		private IMvxAsyncCommand _VolverAtrasCommand;
		public IMvxAsyncCommand VolverAtrasCommand => _VolverAtrasCommand = _VolverAtrasCommand ??
			new MvxAsyncCommand(async () => await ExecuteVolverAtrasCommand(), () => CanExecuteVolverAtrasCommand());

		/// <summary>
		/// Aspa
		/// </summary>
		/// <returns></returns>
		private async Task ExecuteVolverAtrasCommand()
		{
			try
			{
				await _navigationService.Close(this);
				return;
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex, false);
			}
		}

		private bool CanExecuteVolverAtrasCommand()
		{
			return true;
		}

		public override async Task OnBackNavigation()
		{
			await ExecuteVolverAtrasCommand();
		}
		#endregion
	}
}

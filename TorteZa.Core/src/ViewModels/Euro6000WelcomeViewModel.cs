using TorteZa.Core.JaltatixManagers;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
	/// <summary>
	/// Welcome to EURO 6000 Plus, which the menus open by name. It asks whether the user is
	/// registered: a registered user opens the service's page or changes the product linked to it
	/// (the linked one left out of the choice); any other user signs up, picking the product.
	/// </summary>
	public class Euro6000WelcomeViewModel : BaseReturnableWizardViewModel<Euro6000WelcomeViewModelArgs>
	{
		protected override bool IsNonReturnableCheckpoint => false;

		public override bool UsarAspaParaCancelar => true;

		public Euro6000WelcomeViewModel()
		{
		}

		public override async Task Initialize()
		{
			await base.Initialize();

			try
			{
				IsBusy = true;
				Title = GetLocalizedText("Title");

				var estado = await Mvx.IoCProvider.Resolve<IEuro6000Manager>().GetEstadoRegistroUsuarioEuro6000Plus();
				EstaRegistrado = estado?.EstaRegistrado ?? false;
				// The linked product is an account (its IBAN) or a card (its PAN).
				ProductoAsociado = EstaRegistrado ? (string.IsNullOrEmpty(estado.Informacion?.CuentaIban) ? estado.Informacion?.Pan : estado.Informacion.CuentaIban) : null;
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
			finally
			{
				IsBusy = false;
			}
		}

		bool _EstaRegistrado;
		public bool EstaRegistrado
		{
			get { return _EstaRegistrado; }
			set
			{
				SetProperty(ref _EstaRegistrado, value);
				AltaCommand.RaiseCanExecuteChanged();
				ModificarProductoAsociadoCommand.RaiseCanExecuteChanged();
				IrAEuro6000Command.RaiseCanExecuteChanged();
			}
		}

		string _ProductoAsociado;
		public string ProductoAsociado
		{
			get { return _ProductoAsociado; }
			set { SetProperty(ref _ProductoAsociado, value); }
		}

		IMvxAsyncCommand _altaCommand;
		public IMvxAsyncCommand AltaCommand => _altaCommand ?? (_altaCommand = new MvxAsyncCommand(async () => await Navegar(new Euro6000ViewModelArgs()), () => !EstaRegistrado));

		IMvxAsyncCommand _modificarProductoAsociadoCommand;
		public IMvxAsyncCommand ModificarProductoAsociadoCommand => _modificarProductoAsociadoCommand ?? (_modificarProductoAsociadoCommand = new MvxAsyncCommand(
			async () => await Navegar(new Euro6000ViewModelArgs { ModificarProductoAsociado = true, NumeroProductoAsociado = ProductoAsociado }), () => EstaRegistrado));

		private async Task Navegar(Euro6000ViewModelArgs args)
		{
			try
			{
				await _navigationService.Navigate<Euro6000ViewModel, Euro6000ViewModelArgs>(args);
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
		}

		IMvxAsyncCommand _irAEuro6000Command;
		public IMvxAsyncCommand IrAEuro6000Command => _irAEuro6000Command ?? (_irAEuro6000Command = new MvxAsyncCommand(async () => await ExecuteIrAEuro6000Command(), () => EstaRegistrado));

		/// <summary>
		/// The service's page, with the token it is opened with; going back from it comes back here.
		/// </summary>
		private async Task ExecuteIrAEuro6000Command()
		{
			try
			{
				IsBusy = true;
				var response = await Mvx.IoCProvider.Resolve<IEuro6000Manager>().GetLandingUrl(App.Usuario.NIF);
				await _navigationService.Navigate<Euro6000WebViewModel, Euro6000WebViewModelArgs>(new Euro6000WebViewModelArgs { Title = Title, Url = response.LandingUrl, Body = response.AuthToken });
			}
			catch (Exception ex)
			{
				await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
			}
			finally
			{
				IsBusy = false;
			}
		}
	}
}

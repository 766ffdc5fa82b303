/*
 * Shows a card's name, number and plastic image with today's date, before the user moves on to
 * signing. Initialize copies the name and number from the argument card. If the card has no
 * plastic image, GetPlasticoTarjeta fetches it and writes the image and Bin back onto that same
 * card object. FirmarConsultaDatosCommand then passes the same card and the Flat value on to
 * ConsultarDatosFirmaViewModel, so the next screen sees the fetched image.
 */
using MvvmCross;
using MvvmCross.Commands;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using System;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Managers;

namespace TorteZa.Core.ViewModels;

	/// <summary>
	/// Flat is typed as object and is only handed on unchanged to the signature screen's arguments.
	/// </summary>
	public class ConsultarDatosDetalleViewModelArgs : BaseViewModelArgs
	{
		public TarjetasItemViewModel Tarjeta { get; set; }
        public object Flat { get; set; }
    }
	public class ConsultarDatosDetalleViewModel : BaseReturnableWizardViewModel<ConsultarDatosDetalleViewModelArgs>
	{

		#region Variables
		private string _Plastico;
		public string Plastico
		{
			get { return _Plastico; }
			set { SetProperty(ref _Plastico, value); }
		}

		private string _NombreTarjeta;
		public string NombreTarjeta
		{
			get { return _NombreTarjeta; }
			set { SetProperty(ref _NombreTarjeta, value); }
		}

		private string _NumeroTarjeta;
		public string NumeroTarjeta
		{
			get { return _NumeroTarjeta; }
			set { SetProperty(ref _NumeroTarjeta, value); }
		}

		private string _Fecha;
		public string Fecha
		{
			get { return _Fecha; }
			set { SetProperty(ref _Fecha, value); }
		}
		#endregion Variables

		#region Commands

		private MvxAsyncCommand _firmarConsultaDatosCommand;
		public IMvxAsyncCommand FirmarConsultaDatosCommand => _firmarConsultaDatosCommand ??= new MvxAsyncCommand(async () =>
		{
			await ExecuteFirmarConsultaDatosCommand();
		},
			() => CanExecuteFirmarConsultaDatosCommand());
		private async Task ExecuteFirmarConsultaDatosCommand()
		{
			try
            {
				// The card instance is forwarded as is, so any Plastico or Bin stored on it during
				// Initialize reaches the signature screen.
				var args = new ConsultarDatosFirmaViewModelArgs() { Tarjeta = InputParameter?.Tarjeta, Flat = InputParameter?.Flat};
				await _navigationService.Navigate<ConsultarDatosFirmaViewModel, ConsultarDatosFirmaViewModelArgs>(args);
			}
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
		}
		private bool CanExecuteFirmarConsultaDatosCommand()
		{
			return true;
		}

	#endregion Commands

	protected override bool IsNonReturnableCheckpoint => false;
    public override bool UsarAspaParaCancelar => true;
    public ConsultarDatosDetalleViewModel()
	{
	}
	public override async Task Initialize()
	{
		await base.Initialize();

		try
		{
			IsBusy = true;
			Title = GetLocalizedText("Title");
			NombreTarjeta = InputParameter?.Tarjeta?.Nombre;
			NumeroTarjeta = InputParameter?.Tarjeta?.Numero;
			// A null InputParameter or Tarjeta also takes this branch. GetPlasticoTarjeta is then
			// called with a null number, and if it returns data, the write-back throws into the
			// catch block below.
			if(InputParameter?.Tarjeta?.Plastico == null)
			{
                await GetPlasticoTarjeta();
            }
            else
            {
                Plastico = InputParameter.Tarjeta.Plastico;
            }
            // "MMM" is the current culture's abbreviated month name and "/" becomes the culture's
            // date separator. Any dots, such as an abbreviation's trailing dot, are removed, and
            // the whole text is lowercased.
            Fecha = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "").ToLower();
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

	private async Task GetPlasticoTarjeta()
	{
        // The manager is resolved from the IoC container on each call rather than held in a field.
        var tarjetasHttpClient = Mvx.IoCProvider!.Resolve<ITarjetaManager>()!;
		var informacionImpresionTarjeta = await tarjetasHttpClient.GetPlasticoTarjeta(InputParameter?.Tarjeta?.Numero);
		// If the response is null or has no plastic, nothing is changed and Plastico stays null.
		if (informacionImpresionTarjeta != null && informacionImpresionTarjeta.Plastico != null)
		{
			// Writes the image and Bin onto the caller's card object, not a copy, so this mutates
			// the shared TarjetasItemViewModel.
			InputParameter!.Tarjeta.Plastico = informacionImpresionTarjeta.Plastico.Imagen;
            InputParameter!.Tarjeta.Bin = informacionImpresionTarjeta.Bin;
            Plastico = informacionImpresionTarjeta.Plastico.Imagen;
		}
    }
}

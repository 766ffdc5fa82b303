/*
 * Shows the card chosen earlier in the PIN lookup (name, number, card image and today's date) and
 * lets the user move on to the signing step. Initialize fills the bindable properties from the
 * incoming args. It fetches the card image through ITarjetaManager only when the card arrives
 * without one, and writes the fetched image and Bin back onto the shared card object.
 * FirmarConsultaPinCommand passes that same card and the analytics Flat data on to
 * ConsultarPinFirmaViewModel. Errors while loading go to HandleTalvotixError with true; navigation
 * errors go with false.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using MvvmCross;
using MvvmCross.Commands;
namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation payload for this step; Tarjeta is the card item picked in the selector screen,
    /// and that same object is handed on to the later steps.
    /// </summary>
    public class ConsultarPinDetalleViewModelArgs : BaseViewModelArgs
    {
        public TarjetasItemViewModel Tarjeta { get; set; }
    }

    public class ConsultarPinDetalleViewModel : BaseReturnableWizardViewModel<ConsultarPinDetalleViewModelArgs>
    {
        private string _Plastico;
        private string _NombreTarjeta;
        private string _NumeroTarjeta;
        private string _Fecha;

        private MvxAsyncCommand _firmarConsultaPinCommand;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;
        

        public ConsultarPinDetalleViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy is set inside the try and cleared in finally, so the busy indicator goes
                // away even when loading the card image throws.
                IsBusy = true;

                Title = GetLocalizedText("Title");
                NombreTarjeta = InputParameter?.Tarjeta?.Nombre;
                NumeroTarjeta = InputParameter?.Tarjeta?.Numero;
                
                // A null Plastico means no image is loaded on this card yet, so it is fetched now;
                // otherwise the image already on the card is reused and no request is made.
                if (InputParameter?.Tarjeta?.Plastico == null)
                {
                    await GetPlasticoTarjeta();
                }
                else
                {
                    Plastico = InputParameter.Tarjeta.Plastico;
                }
                
                // In a .NET custom format "/" becomes the current culture's date separator and MMM
                // its abbreviated month name; dropping periods and lowercasing turns an
                // abbreviation such as "Ene." into "ene".
                Fecha = (DateTime.Now).ToString("dd/MMM/yyyy").Replace(".", "").ToLower();
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Writes into InputParameter.Tarjeta as well as Plastico, so the image and Bin travel with
        /// the card object into the signing and summary screens; a null response or null Plastico
        /// changes nothing.
        /// </summary>
        private async Task GetPlasticoTarjeta()
        {
            var tarjetaManager = Mvx.IoCProvider.Resolve<ITarjetaManager>();
            GetInformacionImpresionTarjetaResponse plasticoInfo = await tarjetaManager.GetPlasticoTarjeta(InputParameter?.Tarjeta?.Numero);
            if (plasticoInfo != null && plasticoInfo.Plastico != null)
            {
                InputParameter.Tarjeta.Plastico = plasticoInfo.Plastico.Imagen;
                InputParameter.Tarjeta.Bin = plasticoInfo.Bin;
                Plastico = plasticoInfo.Plastico.Imagen;
            }
        }

        public string Plastico
        {
            get { return _Plastico; }
            set { SetProperty(ref _Plastico, value); }
        }

        public string NombreTarjeta
        {
            get { return _NombreTarjeta; }
            set { SetProperty(ref _NombreTarjeta, value); }
        }

        public string NumeroTarjeta
        {
            get { return _NumeroTarjeta; }
            set { SetProperty(ref _NumeroTarjeta, value); }
        }

        public string Fecha
        {
            get { return _Fecha; }
            set { SetProperty(ref _Fecha, value); }
        }

        public IMvxAsyncCommand FirmarConsultaPinCommand
        {
            get
            {
                // Built once and cached, so every binding receives the same command instance.
                _firmarConsultaPinCommand = _firmarConsultaPinCommand ?? new MvxAsyncCommand(async () => await ExecuteFirmarConsultaPinCommand(), () => CanExecuteFirmarConsultaPinCommand());
                return _firmarConsultaPinCommand;
            }
        }
        private async Task ExecuteFirmarConsultaPinCommand()
        {
            try
            {
                // Flat holds the analytics fields (product name, origin, transaction id) set in
                // the selector step; forwarding it lets the signing screen report the same
                // process.
                ConsultarPinFirmaViewModelArgs arg = new ConsultarPinFirmaViewModelArgs
                {
                    Tarjeta = InputParameter?.Tarjeta,
                    Flat = InputParameter?.Flat
                };

                await _navigationService.Navigate<ConsultarPinFirmaViewModel, ConsultarPinFirmaViewModelArgs>(arg);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteFirmarConsultaPinCommand() => true;
    }
}

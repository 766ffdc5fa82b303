/*
 * Shows the chosen card and the operations each channel will still allow, as one step of the card
 * on/off wizard, and then moves on to the signing step. Initialize takes the card name and number
 * from the arguments, fills a localized text for each enabled channel, and stamps today's date.
 * ContinuarCommand passes the same card, Flat and channel values unchanged to the signing screen,
 * so what is signed matches what is shown here.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Card and per-channel settings (ATM, internet, shops) passed into the on/off detail screen.
    /// </summary>
    public class ApagarEncenderTarjetaDetalleViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Its Nombre and Numero fill the header. The same object is passed on to the signing step.
        /// </summary>
        public TarjetasItemViewModel TarjetaSeleccionada { get; set; }
        /// <summary>
        /// LoadOperacionesPermitidas only reacts to Activado for this value and the shop value. Any
        /// other value leaves that line's text null.
        /// </summary>
        public EnumOperatoriaCajeroServiceResponse OperarEnCajeros { get; set; }
        public EnumOperatoriaInternetServiceResponse OperarEnInternet { get; set; }
        public EnumOperatoriaComercioServiceResponse OperarEnComerciosElectronicos { get; set; }
    }
    /// <summary>
    /// Summary screen showing the card and which operations remain allowed, before moving to the
    /// signing step.
    /// </summary>
    public class ApagarEncenderTarjetaDetalleViewModel : BaseReturnableWizardViewModel<ApagarEncenderTarjetaDetalleViewModelArgs>
    {
        #region ViewModel Parameters & Properties

        /// <summary>
        /// False here, while the confirmation screen later in the flow returns true.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        #endregion

        public ApagarEncenderTarjetaDetalleViewModel()
        {
        }

        public override async Task Initialize()
        {
            // The base initialization runs outside the try, so an exception it throws is not
            // passed to HandleTalvotixError here.
            await base.Initialize();

            try
            {
                // The finally block resets this flag, so the screen does not stay busy after an
                // error.
                IsBusy = true;

                Title = GetLocalizedText("Title");
                // The null-conditional chain leaves the name and number null when the card is
                // missing, instead of throwing at this point.
                NombreTarjeta = InputParameter?.TarjetaSeleccionada?.Nombre;
                NumeroTarjeta = InputParameter?.TarjetaSeleccionada?.Numero;
                // LoadOperacionesPermitidas reads InputParameter without a null check, so it
                // throws when no arguments are given. The error is handled by the catch below.
                LoadOperacionesPermitidas();
                // Today's date with the month abbreviation upper-cased and dots stripped, for
                // example "03/ENE./2024" becomes "03/ENE/2024". Month names follow the current
                // culture.
                Fecha = System.DateTime.Now.ToString("dd/MMM/yyyy").ToUpper().Replace(".", "");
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
        #region ViewModel Exposed Properties & Commands
        public string NombreTarjeta
        {
            get => _NombreTarjeta;
            set
            {
                SetProperty(ref _NombreTarjeta, value);
            }
        }
        private string _NombreTarjeta;
        public string NumeroTarjeta
        {
            get => _NumeroTarjeta;
            set
            {
                SetProperty(ref _NumeroTarjeta, value);
            }
        }
        private string _NumeroTarjeta;
        public string Fecha
        {
            get => _Fecha;
            set
            {
                SetProperty(ref _Fecha, value);
            }
        }
        private string _Fecha;

        #endregion

        /// <summary>
        /// Each authorized channel fills its text and shows the block. Texts for channels that are
        /// not authorized stay null, and visibility is never reset to false here.
        /// </summary>
        private void LoadOperacionesPermitidas()
        {
            // The four checks are independent ifs, not else-ifs. SinRestricciones and
            // SoloComercioSeguro are values of the same property, so at most one of the first two
            // blocks runs. For example, SoloComercioSeguro with the shop value Activado and the
            // ATM value not Activado sets OperacionesInternetComercio and OperacionesPresenciales,
            // leaves RestoOperaciones and OperacionesCajero null, and shows the block.
            if (InputParameter.OperarEnInternet == EnumOperatoriaInternetServiceResponse.SinRestricciones)
            {
                OperacionesInternetComercio = GetLocalizedText("OperacionesInternetComercio");
                RestoOperaciones = GetLocalizedText("RestoOperaciones");
                OperacionesPermitidasVisible = true;
            }
            // Pre-load authorization shows only the internet/shop line, without RestoOperaciones.
            if (InputParameter.OperarEnInternet == EnumOperatoriaInternetServiceResponse.SoloComercioSeguro)
            {
                OperacionesInternetComercio = GetLocalizedText("OperacionesInternetComercio");
                OperacionesPermitidasVisible = true;
            }
            // The setting named for electronic shops drives the OperacionesPresenciales text.
            if (InputParameter.OperarEnComerciosElectronicos == EnumOperatoriaComercioServiceResponse.Activado)
            {
                OperacionesPresenciales = GetLocalizedText("OperacionesPresenciales");
                OperacionesPermitidasVisible = true;
            }
            if (InputParameter.OperarEnCajeros == EnumOperatoriaCajeroServiceResponse.Activado)
            {
                OperacionesCajero = GetLocalizedText("OperacionesCajero");
                OperacionesPermitidasVisible = true;
            }
        }
        public string OperacionesInternetComercio
        {
            get => _OperacionesInternetComercio;
            set
            {
                SetProperty(ref _OperacionesInternetComercio, value);
            }
        }
        private string _OperacionesInternetComercio;
        public string RestoOperaciones
        {
            get => _RestoOperaciones;
            set
            {
                SetProperty(ref _RestoOperaciones, value);
            }
        }
        private string _RestoOperaciones;
        public string OperacionesPresenciales
        {
            get => _OperacionesPresenciales;
            set
            {
                SetProperty(ref _OperacionesPresenciales, value);
            }
        }
        private string _OperacionesPresenciales;
        public string OperacionesCajero
        {
            get => _OperacionesCajero;
            set
            {
                SetProperty(ref _OperacionesCajero, value);
            }
        }
        private string _OperacionesCajero;
        /// <summary>
        /// One flag covers the whole list. It becomes true as soon as any channel check matches,
        /// and stays false only when none of them match.
        /// </summary>
        public bool OperacionesPermitidasVisible
        {
            get => operacionesPermitidasVisible;
            set
            {
                SetProperty(ref operacionesPermitidasVisible, value);
            }
        }
        private bool operacionesPermitidasVisible;
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                // The command is created on first access and reused afterwards. Its can-execute
                // check always returns true, so the button is never disabled.
                _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), CanExecuteContinuarCommand);
                return _continuarCommand;
            }
        }
        private IMvxAsyncCommand _continuarCommand;
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // Flat comes from the base arguments, and the three channel values are copied
                // exactly as received. The signing screen therefore gets the same settings this
                // screen used to build its texts.
                ApagarEncenderTarjetaFirmaViewModelArgs viewModelArgs = new()
                {
                    TarjetaSeleccionada = InputParameter?.TarjetaSeleccionada,
                    Flat = InputParameter?.Flat,
                    OperarEnCajeros = InputParameter.OperarEnCajeros,
                    OperarEnInternet = InputParameter.OperarEnInternet,
                    OperarEnComerciosElectronicos = InputParameter.OperarEnComerciosElectronicos
                };
                // Navigation is awaited, so a failure while opening the signing screen reaches the
                // catch below.
                await this._navigationService.Navigate<ApagarEncenderTarjetaFirmaViewModel, ApagarEncenderTarjetaFirmaViewModelArgs>(viewModelArgs);
            }
            catch (Exception ex)
            {
                // Unlike Initialize, this call does not pass the second argument, so the handler
                // uses its default for that parameter.
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteContinuarCommand()
        {
            return true;
        }
    }
}

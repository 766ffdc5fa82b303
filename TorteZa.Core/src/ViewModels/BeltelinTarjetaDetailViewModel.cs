/*
 * Shows the detail of one card, chosen by the card number passed in the navigation arguments.
 * Initialize first checks that a number was passed, then LoadDetalleTarjeta finds that card among
 * the user's cards. It fetches extended economic data only when the card is on. Both sources are
 * then copied into bindable properties, with "--" as fallback text. The two visibility flags are
 * derived last from the limit and operation properties.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using TorteZa.Core.JaltatixManagers;
using MvvmCross;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// NumeroTarjeta is required and is the key used to find the card. Alias and order are not read
    /// by the detail view model below.
    /// </summary>
    public class BeltelinTarjetaDetailViewModelArgs
    {
        public string? NumeroTarjeta { get; set; }
        public string? AliasTarjeta { get; set; }
        public int Orden { get; set; }
    }

    public class BeltelinTarjetaDetailViewModel : BaseViewModel<BeltelinTarjetaDetailViewModelArgs>
    {

        private bool _limitesVisible = false;
        /// <summary>
        /// The four limit fields stay null unless the economic data supplies both values for that
        /// limit. LimitesVisible depends on that null state.
        /// </summary>
        private AmountViewModel _limiteDiario;
        private AmountViewModel _limiteCargoTarjetaPrepago;
        private AmountViewModel _limiteCredito;
        private AmountViewModel _limiteDisposicionCajero;
        private bool _operacionesPermitidasVisible = false;

        /// <summary>
        /// The string fields start empty so the bindings never see null. The operation texts stay
        /// empty unless economic data was loaded.
        /// </summary>
        private string _nombreTitular = string.Empty;
        private string _documentoIdentidad = string.Empty;
        private string _situacion = string.Empty;
        private string _cuentaAsociada = string.Empty;
        private string _tarjetaAsociada = string.Empty;
        private string _fechaCaducidad = string.Empty;
        private string _modalidadPago = string.Empty;
        private string _comprasInternet = string.Empty;
        private string _comprasPresenciales = string.Empty;
        private string _operacionCajeros = string.Empty;


        public BeltelinTarjetaDetailViewModel()
        {
        }

        public async override Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // Missing arguments or an empty card number throw ArgumentNullException, which
                // ends in HandleTalvotixError. All fields then keep their defaults.
                if(InputParameter == null || string.IsNullOrEmpty(InputParameter.NumeroTarjeta))
                {
                    throw new ArgumentNullException(nameof(InputParameter.NumeroTarjeta));
                }

                await LoadDetalleTarjeta();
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

        private async Task LoadDetalleTarjeta()
        {
            var tarjetasManager = Mvx.IoCProvider.Resolve<ITarjetaManager>();
            // obtenemos los datos de la tarjeta
            var tarjetas = await tarjetasManager.GetMisTarjetas(true);
            // Matches the card by exact card number and takes the first match, or null if the list
            // is null or has no match.
            var tarjetaProduct = tarjetas?.Where(t => t.Numero == InputParameter?.NumeroTarjeta)?.FirstOrDefault();
            // nos traemos los datos económicos solo si la tarjeta está encendida
            GetDatosEconomicosAmpliadosResponse? datos = null;
            // A missing card, a missing InformacionGeneral or a null Encendida all count as
            // switched off. In that case no economic request is made and datos stays null.
            if(tarjetaProduct?.InformacionGeneral?.Encendida ?? false)
            {
                datos = await tarjetasManager.GetDatosEconomicosAmpliados(InputParameter?.NumeroTarjeta);
            }

            // Recuperamos los datos de la tarjeta
            NombreTitular = tarjetaProduct.InformacionGeneral.NombreEstampacion ?? "--";
            DocumentoIdentidad = !string.IsNullOrEmpty(tarjetaProduct?.InformacionGeneral?.NifTitular) ? tarjetaProduct.InformacionGeneral.NifTitular : "--";
            Situacion = tarjetaProduct.InformacionGeneral.Situacion;
            CuentaAsociada = tarjetaProduct.InformacionGeneral.CuentaAsociada;
            TarjetaAsociada = tarjetaProduct.InformacionGeneral.TarjetaAsociada;
            // The expiry date is never read from the card. It is always shown masked.
            FechaCaducidad = "********";
            ModalidadPago = tarjetaProduct.InformacionGeneral.ModalidadPago;

            // When the card is off, none of the limits or operation texts are set. They keep their
            // null or empty defaults, so both visibility flags end up false.
            if (datos != null)
            {
                // Each limit is shown only when both its available value and its limit are
                // present. Only the limit amount is displayed, in the card's own currency.
                if(datos.DisponibleDiarioComercios != null && datos.LimiteDiarioComercios != null)
                {
                    LimiteDiario = new AmountViewModel()
                    {
                        Amount = datos.LimiteDiarioComercios,
                        Currency = tarjetaProduct.Moneda
                    };
                }

                if(datos.DisponibleCredito != null && datos.LimiteCredito != null)
                {
                    LimiteCredito = new AmountViewModel()
                    {
                        Amount = datos.LimiteCredito,
                        Currency = tarjetaProduct.Moneda
                    };
                }

                if (datos.DisponibleDiarioCargaTarjetasPrepago != null && datos.LimiteDiarioCargaTarjetasPrepago != null)
                {
                    LimiteCargoTarjetaPrepago = new AmountViewModel()
                    {
                        Amount = datos.LimiteDiarioCargaTarjetasPrepago,
                        Currency = tarjetaProduct.Moneda
                    };
                }

                if (datos.DisponibleDiarioCajerosOnLine != null && datos.LimiteDiarioCajerosOnLine != null)
                {
                    LimiteDisposicionCajero = new AmountViewModel()
                    {
                        Amount = datos.LimiteDiarioCajerosOnLine,
                        Currency = tarjetaProduct.Moneda
                    };
                }

                // Activado maps to Permitido and SoloComercioSeguro maps to its own text. Any
                // other value, including ones added later, shows NoPermitido.
                switch (tarjetaProduct.InformacionGeneral.OperatoriaInternet)
                {
                    case EnumOperatoriaInternetServiceResponse.Activado:
                        ComprasInternet = GetLocalizedText("Permitido");
                        break;
                    case EnumOperatoriaInternetServiceResponse.SoloComercioSeguro:
                        ComprasInternet = GetLocalizedText("SoloComercioSeguro");
                        break;
                    default:
                        ComprasInternet = GetLocalizedText("NoPermitido");
                        break;
                }

                // In-person and ATM use count as permitted only for Activado. Every other value
                // shows NoPermitido.
                ComprasPresenciales = tarjetaProduct.InformacionGeneral.OperatoriaComercio == EnumOperatoriaComercioServiceResponse.Activado ? GetLocalizedText("Permitido") : GetLocalizedText("NoPermitido");
                OperacionCajeros = tarjetaProduct.InformacionGeneral.OperatoriaCajero == EnumOperatoriaCajeroServiceResponse.Activado ? GetLocalizedText("Permitido") : GetLocalizedText("NoPermitido");
                
            }

            // These flags are computed after every assignment above, so they reflect the final
            // state. For example, a card that is on but has only a credit limit pair still shows
            // the limits section.
            LimitesVisible = LimiteDiario != null || LimiteCredito != null || LimiteCargoTarjetaPrepago != null || LimiteDisposicionCajero != null;
            // The three texts are only assigned inside the datos branch, so this flag is false
            // whenever the economic data was not fetched.
            OperacionesPermitidasVisible = !string.IsNullOrEmpty(ComprasInternet) || !string.IsNullOrEmpty(ComprasPresenciales) || !string.IsNullOrEmpty(OperacionCajeros);
        }

        public string NombreTitular { get { return _nombreTitular; } set { SetProperty(ref _nombreTitular, value); } }
        public string DocumentoIdentidad { get { return _documentoIdentidad; } set { SetProperty(ref _documentoIdentidad, value); } }
        public string Situacion { get { return _situacion; } set { SetProperty(ref _situacion, value); } }
        public string CuentaAsociada { get { return _cuentaAsociada; } set { SetProperty(ref _cuentaAsociada, value); } }
        public string TarjetaAsociada { get { return _tarjetaAsociada; } set { SetProperty(ref _tarjetaAsociada, value); } }
        public string FechaCaducidad { get { return _fechaCaducidad; } set { SetProperty(ref _fechaCaducidad, value); } }
        public string ModalidadPago { get { return _modalidadPago; } set { SetProperty(ref _modalidadPago, value); } }

        public bool LimitesVisible { get { return _limitesVisible; } set { SetProperty(ref _limitesVisible, value); } }
        public AmountViewModel LimiteDiario { get { return _limiteDiario; } set { SetProperty(ref _limiteDiario, value); } }
        public AmountViewModel LimiteCargoTarjetaPrepago { get { return _limiteCargoTarjetaPrepago; } set { SetProperty(ref _limiteCargoTarjetaPrepago, value); } }
        public AmountViewModel LimiteCredito { get { return _limiteCredito; } set { SetProperty(ref _limiteCredito, value); } }
        public AmountViewModel LimiteDisposicionCajero { get { return _limiteDisposicionCajero; } set { SetProperty(ref _limiteDisposicionCajero, value); } }

        public bool OperacionesPermitidasVisible { get { return _operacionesPermitidasVisible; } set { SetProperty(ref _operacionesPermitidasVisible, value); } }
        public string ComprasInternet { get { return _comprasInternet; } set { SetProperty(ref _comprasInternet, value); } }
        public string ComprasPresenciales { get { return _comprasPresenciales; } set { SetProperty(ref _comprasPresenciales, value); } }
        public string OperacionCajeros { get { return _operacionCajeros; } set { SetProperty(ref _operacionCajeros, value); } }
    }
}

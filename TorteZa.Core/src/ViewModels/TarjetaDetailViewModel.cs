/*
 * Loads one card, chosen by the number passed in the navigation arguments, and shows its details,
 * permissions, balances and limits on a detail screen. Initialize runs the steps in a fixed order:
 * LoadTarjetas sets TarjetaProduct and, for a switched-on card, the extended economic data; the
 * permissions text, the operate menu and the detail fields are then built from those two values.
 * Every display value is a bindable property raised through SetProperty. Two commands and the
 * operate-menu handler navigate to alias editing, card on/off and payment-mode screens, passing
 * the card number along.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using TipoTarjeta = TorteZa.Core.Models.TipoTarjeta;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Detail screen view model for a single card; TarjetaProduct and _datosAmpliados are the
    /// shared state that all loading and command methods read.
    /// </summary>
    public class TarjetaDetailViewModel : BaseOperativesViewModel<TarjetaDetailViewModelArgs>
    {
        /// <summary>
        /// Extended economic data for the card; stays null when the card is switched off, which
        /// makes GetLimitesTarjeta return null and the pending and financed amounts fall back to 0.
        /// </summary>
        private GetDatosEconomicosAmpliadosResponse _datosAmpliados;

        /// <summary>
        /// Each of these four strings holds either the localized "allowed" or "not allowed" text,
        /// set by LoadOperacionesPermitidasTarjeta.
        /// </summary>
        private string comercioElectronico;
        public string ComercioElectronico { get => comercioElectronico; set => SetProperty(ref comercioElectronico, value, nameof(ComercioElectronico)); }
        private string restoComercioElectronico;
        public string RestoComercioElectronico { get => restoComercioElectronico; set => SetProperty(ref restoComercioElectronico, value, nameof(RestoComercioElectronico)); }
        private string comprasPresenciales;
        public string ComprasPresenciales { get => comprasPresenciales; set => SetProperty(ref comprasPresenciales, value, nameof(ComprasPresenciales)); }
        private string cajeros;
        public string Cajeros { get => cajeros; set => SetProperty(ref cajeros, value, nameof(Cajeros)); }


        /// <summary>
        /// Order matters: LoadTarjetas must finish first because every later step dereferences
        /// TarjetaProduct, and RellenarInfoTarjeta also reads _datosAmpliados, which only
        /// LoadTarjetas fills.
        /// </summary>
        public async override Task Initialize()
        {
            await base.Initialize();

            IsBusy = true;

            try
            {
                await LoadTarjetas();

                LoadOperacionesPermitidasTarjeta();

                LoadMenuOperar();

                RellenarInfoTarjeta(TarjetaProduct);

                // The analytics data layer names the card by its alias (null-safe) and leaves the
                // product code and the last four subsections empty.
                var dataLayer = new DataLayerBuilder().WithSubsections("tarjetas", "detalle tarjeta", "", "", "", "")
                                                        .WithProductName(TarjetaProduct?.Alias)
                                                        .WithProductType("tarjetas")
                                                        .WithProductCode("")
                                                        .Build();
                TrackState(dataLayer);
            }
            catch (Exception ex)
            {
                // Any failure while loading, including a missing card, is reported here with
                // navigateBack set to true.
                await HandleTalvotixError(
                    ex,
                    navigateBack: true,
                    nombreOperacion: "Client Operation",
                    descripcion: "",
                    numero: -1
                );
            }
            finally
            {
                // IsBusy is cleared in finally so the busy state ends on success and on error
                // alike.
                IsBusy = false;
            }
        }

        /// <summary>
        /// Muestra en la pantalla información sobre operaciones permitidas o no (cajero, internet, etc) 
        /// </summary>
        private void LoadOperacionesPermitidasTarjeta()
        {
            // Each permission line is a newline, a space, then "label : value"; for label L and
            // value V it yields "\n L : V".
            string formatoPermitida = "\n {0} : {1}";
            string permitida = GetLocalizedText("Permitida");
            string noPermitida = GetLocalizedText("NoPermitida");

            // The text starts with the localized description and then gets one line each for
            // electronic commerce, other internet purchases, in-person purchases and ATMs.
            var txresult = new StringBuilder(GetLocalizedText("OperativasDescription") + "\n");
            // DESCRIPCIÓN INTERNET
            if (TarjetaProduct.InformacionGeneral.OperatoriaInternet == EnumOperatoriaInternetServiceResponse.NoAdmitido)
            {
                // NoAdmitido blocks both internet lines; SoloComercioSeguro allows only the
                // electronic commerce line; any other value allows both.
                txresult.Append(string.Format(formatoPermitida, GetLocalizedText("ComprasInternetComercioElectronico"), noPermitida));
                txresult.Append(string.Format(formatoPermitida, GetLocalizedText("ComprasInternetResto"), noPermitida));
                ComercioElectronico = noPermitida;
                RestoComercioElectronico = noPermitida;
            }
            else if (TarjetaProduct.InformacionGeneral.OperatoriaInternet == EnumOperatoriaInternetServiceResponse.SoloComercioSeguro)
            {
                txresult.Append(string.Format(formatoPermitida, GetLocalizedText("ComprasInternetComercioElectronico"), permitida));
                txresult.Append(string.Format(formatoPermitida, GetLocalizedText("ComprasInternetResto"), noPermitida));
                ComercioElectronico = permitida;
                RestoComercioElectronico = noPermitida;
            }
            else
            {
                txresult.Append(string.Format(formatoPermitida, GetLocalizedText("ComprasInternetComercioElectronico"), permitida));
                txresult.Append(string.Format(formatoPermitida, GetLocalizedText("ComprasInternetResto"), permitida));
                ComercioElectronico = permitida;
                RestoComercioElectronico = permitida;
            }

            // DESCRIPCIÓN COMERCIO
            txresult.Append(string.Format(formatoPermitida, GetLocalizedText("ComprasPresenciales"), (ComprasPresenciales = 
                (TarjetaProduct.InformacionGeneral.OperatoriaComercio != EnumOperatoriaComercioServiceResponse.NacionalInternacional) ? noPermitida : permitida)));

            // DESCRIPCIÓN CAJERO
            txresult.Append(string.Format(formatoPermitida, GetLocalizedText("ComprasCajero"), (Cajeros = 
                (TarjetaProduct.InformacionGeneral.OperatoriaCajero != EnumOperatoriaCajeroServiceResponse.NacionalInternacional) ? noPermitida : permitida)));

            // Holds the full multi-line permissions text built above.
            OperacionesCajerosTxt = txresult.ToString();

        }

        /// <summary>
        /// Fetches all of the user's cards with extended information and keeps only the one whose
        /// number matches the navigation argument.
        /// </summary>
        private async Task LoadTarjetas()
        {

            // The manager is resolved from the IoC container on each call rather than stored in a
            // field.
            var _tarjetasManager = Mvx.IoCProvider.Resolve<ITarjetaManager>();
            IEnumerable<TarjetaManagerModel> lstTarjetas = await _tarjetasManager.GetMisTarjetas(ampliarInformacion: true);
            // The card list is refreshed from the service on every load and the card is picked by
            // number; if no card matches, TarjetaProduct is null and the next line throws, which
            // Initialize reports through HandleTalvotixError.
            TarjetaProduct = lstTarjetas?.Where(t => t.Numero == InputParameter?.NumeroTarjetaSeleccionada)?.FirstOrDefault();

            // Extended economic data is requested only for a switched-on card; otherwise
            // _datosAmpliados keeps its previous value, null on first load.
            if (TarjetaProduct.InformacionGeneral.Encendida)
            {
                // The request uses the number from the navigation argument, which equals
                // TarjetaProduct.Numero by the match above.
                var datos = await _tarjetasManager.GetDatosEconomicosAmpliados(InputParameter?.NumeroTarjetaSeleccionada);
                _datosAmpliados = datos;
            }
        }

        /// <summary>
        /// All three sections start visible; RellenarInfoTarjeta later sets them according to the
        /// card type and the limits found.
        /// </summary>
        public TarjetaDetailViewModel()
        {
            Title = GetLocalizedText("Title");

            IsSectionSaldosVisible = true;
            IsSectionAutorizacionesVisible = true;
            IsSectionLimitesVisible = true;
        }


        /// <summary>
        /// Adds nothing to the base preparation of the navigation argument.
        /// </summary>
        public override void Prepare(TarjetaDetailViewModelArgs parameter)
        {
            base.Prepare(parameter);
        }

        /// <summary>
        /// Builds the operate menu, which only credit cards get.
        /// </summary>
        private void LoadMenuOperar()
        {
            if (TarjetaProduct.IsCreditCard)
            {
                List<Enlace> lstOperativas = new List<Enlace>();

                // The payment-mode entry needs both the ModalidadTarjeta operative rule to be
                // allowed and the card's own flag permitting a mode change.
                if (Mvx.IoCProvider.Resolve<IOperativasManager>().ReglaPermitada(TipoOperativa.ModalidadTarjeta) &&
                    TarjetaProduct.InformacionGeneral.PermiteCambioModalidad)
                {
                    // The title "Modalidad pago" must match the case in
                    // HandleOperationItemClicked, which selects the navigation by this exact
                    // string.
                    lstOperativas.Add(new Enlace(0, "Modalidad pago", string.Empty, "icon_card_modalidad", new Accion(TipoAccion.InternalPage, "CambioModalidadTarjetaWelcome", "app:CambioModalidadTarjetaWelcome")));
                }
                if (lstOperativas != null && lstOperativas.Any())
                {
                    // Operations is set only when at least one entry was added; with none it keeps
                    // whatever value it already had.
                    this.Operations = lstOperativas;
                }
            }
        }



        /// <summary>
        /// Fills every detail field from the card and _datosAmpliados; it must run after
        /// LoadTarjetas.
        /// </summary>
        private void RellenarInfoTarjeta(TarjetaManagerModel producto)
        {
            try
            {
                // CREDITO shows balances, authorizations and limits; DEBITO shows balances only;
                // PREPAGO shows limits only, though the limits flag is recomputed further down.
                IsSectionSaldosVisible = (producto.Tipo == TipoTarjeta.CREDITO || producto.Tipo == TipoTarjeta.DEBITO);
                IsSectionAutorizacionesVisible = (producto.Tipo == TipoTarjeta.CREDITO);
                IsSectionLimitesVisible = (producto.Tipo == TipoTarjeta.CREDITO || producto.Tipo == TipoTarjeta.PREPAGO);



                //labels
                if (!string.IsNullOrEmpty(producto?.InformacionGeneral?.TarjetaAsociada?.Trim()))
                {
                    ProductoAsociadoLabel = GetLocalizedText("TarjetaAsociada");
                    ProductoAsociado = producto?.InformacionGeneral?.TarjetaAsociada.Trim();
                }
                else if (!string.IsNullOrEmpty(producto?.InformacionGeneral?.CuentaAsociada?.Trim()))
                {
                    ProductoAsociadoLabel = GetLocalizedText("CuentaAsociada");
                    ProductoAsociado = producto?.InformacionGeneral?.CuentaAsociada.Trim();
                }
                else
                {
                    // With neither value present the account label is still shown, with "--" as
                    // the value.
                    ProductoAsociadoLabel = GetLocalizedText("CuentaAsociada");
                    ProductoAsociado = "--";
                }
                // The ?? fallback replaces only null, so an empty Situacion or ModalidadPago is
                // shown as empty rather than "--".
                Situacion = producto?.InformacionGeneral?.Situacion ?? "--";
                // The expiry field always shows a fixed mask of asterisks and never reads a date
                // from the card.
                FechaCaducidad = "********";
                ModalidadPago = producto?.InformacionGeneral?.ModalidadPago ?? "--";



                // Without extended data both amounts become 0.00 in the card's currency.
                AutorizacionesPendientes = new AmountViewModel() { Amount = _datosAmpliados?.ImporteAutorizado ?? 0.00, Currency = producto?.Moneda };

                OperacionesFinanciadas = new AmountViewModel() { Amount = _datosAmpliados?.ImporteFinanciado ?? 0.00, Currency = producto?.Moneda };


                // The limits flag set by card type is overwritten here: the section is shown
                // exactly when at least one limit pair exists, whatever the card type.
                var Limites = GetLimitesTarjeta(producto.Moneda);
                IsSectionLimitesVisible = Limites != null && Limites.Any();

                if (IsSectionLimitesVisible)
                {
                    // Limites is updated only when limits exist, so a card without them keeps the
                    // earlier list value.
                    this.Limites = Limites;
                }

                // Titular falls back to "--" only on null, while TitularDni below also treats an
                // empty string as missing.
                Titular = (producto?.InformacionGeneral?.NombreEstampacion) ?? "--";
                TitularDni = string.IsNullOrEmpty(producto?.InformacionGeneral?.NifTitular) ? "--" : producto?.InformacionGeneral?.NifTitular;
                Disponible = new AmountViewModel() { Amount = Convert.ToDouble(producto?.Disponible), Currency = producto?.Moneda };
                Limite = new AmountViewModel() { Amount = producto?.Limite, Currency = producto?.Moneda };
                Gastado = new AmountViewModel() { Amount = producto?.Gastado, Currency = producto?.Moneda };

            }
            catch (Exception ex)
            {
                var error = ex.Message;

            }
        }

        #region Properties

        private AmountViewModel _AmountCenter;
        public AmountViewModel AmountCenter { get => _AmountCenter; set => SetProperty(ref _AmountCenter, value, "AmountCenter"); }

        private AmountViewModel _AmountRight;
        public AmountViewModel AmountRight { get => _AmountRight; set => SetProperty(ref _AmountRight, value, "AmountRight"); }

        private string _Titular;
        /// <summary>
        /// Name printed on the card, or "--".
        /// </summary>
        public string Titular { get => _Titular; set => SetProperty(ref _Titular, value, "Titular"); }


        private AmountViewModel _limiteVirtual;
        public AmountViewModel LimiteVirtual { get => _limiteVirtual; set => SetProperty(ref _limiteVirtual, value, "LimiteVirtual"); }

        private AmountViewModel _limiteDiaCompras;
        public AmountViewModel LimiteDiaCompras { get => _limiteDiaCompras; set => SetProperty(ref _limiteDiaCompras, value, "LimiteDiaCompras"); }

        private AmountViewModel _limiteMaximo;
        public AmountViewModel LimiteMaximo { get => _limiteMaximo; set => SetProperty(ref _limiteMaximo, value, "LimiteMaximo"); }

        private AmountViewModel _disponibleMes;
        public AmountViewModel DisponibleMes { get => _disponibleMes; set => SetProperty(ref _disponibleMes, value, "DisponibleMes"); }

        private AmountViewModel _Disponible;
        public AmountViewModel Disponible { get => _Disponible; set => SetProperty(ref _Disponible, value, "Disponible"); }

        private AmountViewModel _Limite;
        public AmountViewModel Limite { get => _Limite; set => SetProperty(ref _Limite, value, "Limite"); }

        private AmountViewModel _Gastado;
        public AmountViewModel Gastado { get => _Gastado; set => SetProperty(ref _Gastado, value, "Gastado"); }

        private AmountViewModel _DisponibleVirtual;
        public AmountViewModel DisponibleVirtual { get => _DisponibleVirtual; set => SetProperty(ref _DisponibleVirtual, value, "DisponibleVirtual"); }


        private string _TitularDni;
        public string TitularDni { get => _TitularDni; set => SetProperty(ref _TitularDni, value, "TitularDni"); }


        private TarjetaManagerModel _TarjetaProduct;
        /// <summary>
        /// The selected card; null when no card matched the requested number.
        /// </summary>
        public TarjetaManagerModel TarjetaProduct { get => _TarjetaProduct; set => SetProperty(ref _TarjetaProduct, value, "TarjetaProduct"); }

        private AmountViewModel _AutorizacionesPendientes;
        public AmountViewModel AutorizacionesPendientes { get => _AutorizacionesPendientes; set => SetProperty(ref _AutorizacionesPendientes, value, "AutorizacionesPendientes"); }

        //info detalle
        private string _Situacion;
        public string Situacion { get => _Situacion; set => SetProperty(ref _Situacion, value, "Situacion"); }

        private string _productoAsociadoLabel = string.Empty;
        public string ProductoAsociadoLabel { get => _productoAsociadoLabel; set => SetProperty(ref _productoAsociadoLabel, value, "ProductoAsociadoLabel"); }

        private string _ProductoAsociado;
        public string ProductoAsociado { get => _ProductoAsociado; set => SetProperty(ref _ProductoAsociado, value, "ProductoAsociado"); }

        private string _FechaCaducidad;
        public string FechaCaducidad { get => _FechaCaducidad; set => SetProperty(ref _FechaCaducidad, value, "FechaCaducidad"); }

        private string _ModalidadPago;
        public string ModalidadPago { get => _ModalidadPago; set => SetProperty(ref _ModalidadPago, value, "ModalidadPago"); }

        private AmountViewModel _OperacionesFinanciadas;
        public AmountViewModel OperacionesFinanciadas { get => _OperacionesFinanciadas; set => SetProperty(ref _OperacionesFinanciadas, value, "OperacionesFinanciadas"); }

        private List<TarjetaLimiteViewModel> _Limites;

        /// <summary>
        /// Limit rows built by GetLimitesTarjeta.
        /// </summary>
        public List<TarjetaLimiteViewModel> Limites { get => _Limites; set => SetProperty(ref _Limites, value, "Limites"); }

        private bool _IsSectionSaldosVisible;
        /// <summary>
        /// These three flags drive the visibility of the balances, authorizations and limits
        /// sections of the screen.
        /// </summary>
        public bool IsSectionSaldosVisible { get => _IsSectionSaldosVisible; set => SetProperty(ref _IsSectionSaldosVisible, value, "IsSectionSaldosVisible"); }


        private bool _IsSectionAutorizacionesVisible;
        public bool IsSectionAutorizacionesVisible { get => _IsSectionAutorizacionesVisible; set => SetProperty(ref _IsSectionAutorizacionesVisible, value, "IsSectionAutorizacionesVisible"); }


        private bool _IsSectionLimitesVisible;
        public bool IsSectionLimitesVisible { get => _IsSectionLimitesVisible; set => SetProperty(ref _IsSectionLimitesVisible, value, "IsSectionLimitesVisible"); }
        #endregion


        /// <summary>
        /// Returns null without extended data, otherwise up to four rows in the order daily
        /// purchases, credit, prepaid card loads and ATM; a row is added only when both its
        /// available amount and its limit are non-null. For example, data with only the credit pair
        /// present yields a one-row list, and data with no complete pair yields an empty list.
        /// </summary>
        private List<TarjetaLimiteViewModel> GetLimitesTarjeta(string moneda)
        {
            if (_datosAmpliados == null)
            {
                return null;
            }

            List<TarjetaLimiteViewModel> lstLimites = new List<TarjetaLimiteViewModel>();

            //limites debito
            if (_datosAmpliados.DisponibleDiarioComercios != null && _datosAmpliados.LimiteDiarioComercios != null)
            {
                lstLimites.Add(new TarjetaLimiteViewModel()
                {
                    Descripcion = GetLocalizedText("DiarioCompra"),
                    Disponible = new AmountViewModel { Amount = _datosAmpliados.DisponibleDiarioComercios, Currency = moneda },
                    Limite = new AmountViewModel { Amount = _datosAmpliados.LimiteDiarioComercios, Currency = moneda },
                });
            }
            //limite credito
            if (_datosAmpliados.DisponibleCredito != null && _datosAmpliados.LimiteCredito != null)
            {
                lstLimites.Add(new TarjetaLimiteViewModel()
                {
                    Descripcion = GetLocalizedText("LimiteCredito"),
                    Disponible = new AmountViewModel { Amount = _datosAmpliados.DisponibleCredito, Currency = moneda },
                    Limite = new AmountViewModel { Amount = _datosAmpliados.LimiteCredito, Currency = moneda }
                });
            }
            //limite prepago
            if (_datosAmpliados.DisponibleDiarioCargaTarjetasPrepago != null && _datosAmpliados.LimiteDiarioCargaTarjetasPrepago != null)
            {
                lstLimites.Add(new TarjetaLimiteViewModel()
                {
                    Descripcion = GetLocalizedText("CargoTarjetaPrepago"),
                    Disponible = new AmountViewModel { Amount = _datosAmpliados.DisponibleDiarioCargaTarjetasPrepago, Currency = moneda },
                    Limite = new AmountViewModel { Amount = _datosAmpliados.LimiteDiarioCargaTarjetasPrepago, Currency = moneda }
                });
            }
            //limite cajero
            if (_datosAmpliados.DisponibleDiarioCajerosOnLine != null && _datosAmpliados.LimiteDiarioCajerosOnLine != null)
            {
                lstLimites.Add(new TarjetaLimiteViewModel()
                {
                    Descripcion = GetLocalizedText("DisposicionCajero"),
                    Disponible = new AmountViewModel { Amount = _datosAmpliados.DisponibleDiarioCajerosOnLine, Currency = moneda },
                    Limite = new AmountViewModel { Amount = _datosAmpliados.LimiteDiarioCajerosOnLine, Currency = moneda }
                });
            }

            return lstLimites;

        }


        #region Commands
        /// <summary>
        /// Lazily created command with no CanExecute, so it is always executable.
        /// </summary>
        MvxCommand _IrAModificarOperativasCommand;
        public IMvxCommand IrAModificarOperativasCommand => _IrAModificarOperativasCommand ?? (_IrAModificarOperativasCommand = new MvxCommand(() => IrAModificarOperativasCommandExecute(), null));
        /// <summary>
        /// async void because MvxCommand takes a synchronous action; the try/catch keeps navigation
        /// errors from escaping the command.
        /// </summary>
        private async void IrAModificarOperativasCommandExecute()
        {
            try
            {
                // Opens the switch-on/off screen for this card, tagging the process origin as
                // "menu operativas".
                await _navigationService.Navigate<ApagarEncenderTarjetaViewModel, ApagarEncenderTarjetaViewModelArgs>(new ApagarEncenderTarjetaViewModelArgs { NumeroTarjeta = TarjetaProduct.Numero, Flat = new PropiedadesFlat() { ProcessOrigin = "menu operativas" } });
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }
        #endregion

        private string _OperacionesCajeros;
        /// <summary>
        /// Bound to the multi-line permissions text.
        /// </summary>
        public string OperacionesCajerosTxt { get => _OperacionesCajeros; set => SetProperty(ref _OperacionesCajeros, value, "OperacionesCajerosTxt"); }

        private bool _editarAliasVisible = false;
        /// <summary>
        /// The alias can be edited only when the user logged in as ClienteTalvotix; the command's
        /// CanExecute uses this same rule.
        /// </summary>
        public bool EditarAliasVisible => App.Usuario.TipoUsuario == TipoDeLogin.Particular;

        private IMvxAsyncCommand _navigateToEditarAliasProductoCommand;
        /// <summary>
        /// Created once on first access; CanExecute is evaluated each time the binding queries it,
        /// using EditarAliasVisible.
        /// </summary>
        public IMvxAsyncCommand NavigateToEditarAliasProductoCommand
        {
            get
            {
                return _navigateToEditarAliasProductoCommand ?? (_navigateToEditarAliasProductoCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteNavigateToEditarAliasProductoCommand();
                }, () =>
                {
                    return CanExecuteNavigateToEditarAliasProductoCommand();
                }));
            }
        }

        private async Task ExecuteNavigateToEditarAliasProductoCommand()
        {
            try
            {                
                // The same card number fills both Numero and NumeroSinOfuscar, Orden defaults to 0
                // when missing, and the alias screen is asked to return to the home summary.
                await _navigationService.Navigate<EditarAliasProductoViewModel, EditarAliasProductoViewModelArgs>(
                    new() 
                    { 
                        Producto = new ProductoSimple()
                        {
                            Alias = TarjetaProduct.Alias,
                            Numero = TarjetaProduct.Numero,
                            NumeroSinOfuscar = TarjetaProduct.Numero,
                            Orden = TarjetaProduct?.Orden ?? 0,
                            TipoProducto = TipoProducto.TARJETA,
                            ProductoTipo = TarjetaProduct.ClaseCuenta
                        },
                        NavigateToHomeResumen = true 
                    });
            }
            catch (Exception ex)
            {
                // Unlike Initialize, an error here leaves the user on this screen (navigateBack
                // false).
                await HandleTalvotixError(
                    ex,
                    navigateBack: false,
                    nombreOperacion: "Client Operation",
                    descripcion: "",
                    numero: -1
                );
            }
        }

        /// <summary>
        /// Returns the current value of EditarAliasVisible, which depends on the logged-in user's
        /// login type.
        /// </summary>
        private bool CanExecuteNavigateToEditarAliasProductoCommand()
        {
            return EditarAliasVisible;
        }

        #region Data Layer


        /// <summary>
        /// Returns null; the analytics for this screen are built in Initialize through
        /// DataLayerBuilder instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }
        #endregion

        /// <summary>
        /// Dispatches by the entry's title; it returns true when the title is handled and false for
        /// any other title, so the caller can fall back.
        /// </summary>
        public override bool HandleOperationItemClicked(Enlace item)
        {
            switch (item.Titulo)
            {
                case "Modalidad pago":
                    CambioModalidadTarjetaWelcomeViewModelArgs arg = new CambioModalidadTarjetaWelcomeViewModelArgs { Flat = new PropiedadesFlat() { ProcessOrigin = "menu operativas" }, TarjetaSeleccionada = TarjetaProduct.Numero };
                    // The navigation is not awaited, so the method returns true before the target
                    // screen opens and navigation errors are not caught here.
                    _navigationService.Navigate<CambioModalidadTarjetaWelcomeViewModel, CambioModalidadTarjetaWelcomeViewModelArgs>(arg);
                    return true;
            }

            return false;
        }

    }
}

/*
 * Shows the detail of one bank account, picked by InputParameter.ProductoId. Initialize reads the
 * promotion parametrization. It then fetches the account list and that account's detail in
 * parallel and hands both to LoadData, which fills the bound balances, labels, holders, economic
 * information and share text. Whether the account is a credit account decides what fills the left,
 * center and right amount slots; on other accounts a retained amount above zero enables the
 * retentions navigation. Commands and HandleOperationItemClicked read Cuenta, InputParameter and
 * the _flat tracking object, which are set while Initialize runs.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Amount slots, labels and can-execute states are kept in step through property setters, so
    /// the order of assignments inside LoadData matters.
    /// </summary>
    public class CuentaDetailViewModel : BaseOperativesViewModel<CuentaDetailViewModelArgs>
    {
        /// <summary>
        /// Both managers are resolved once in the constructor: _cuentasManager supplies the account
        /// list and the account detail, and _productsManager supplies the operations list.
        /// </summary>
        private readonly IProductsManager _productsManager;
        private readonly ICuentasManager _cuentasManager;
        /// <summary>
        /// Created in Initialize with ProcessOrigin "menu operativas". It goes into the args of the
        /// retentions, tax payment and certificate screens and is read by
        /// RegistrarSeleccionDeCuenta through ?. access.
        /// </summary>
        private PropiedadesFlat _flat;

        public CuentaDetailViewModel()
        {
            // Services come from the MvvmCross IoC container rather than from constructor
            // parameters, so Resolve needs them registered before this view model is built.
            _productsManager = Mvx.IoCProvider.Resolve<IProductsManager>();
            _cuentasManager = Mvx.IoCProvider.Resolve<ICuentasManager>();
        }

        /// <summary>
        /// IsBusy is reset in finally, so the busy state clears even when a load fails. Any
        /// exception here goes to HandleTalvotixError, and the properties set before the failure
        /// keep their values.
        /// </summary>
        public override async Task Initialize()
        {
            // base.Initialize runs outside the try, so a failure there skips HandleTalvotixError
            // and the finally block, and IsBusy has not been set at that point.
            await base.Initialize();
            try
            {
                Title = GetLocalizedText("Title");
                IsBusy = true;

                _flat = new PropiedadesFlat()
                {
                    ProcessOrigin = "menu operativas"
                };

                // The manager is resolved here on demand. If the call returns null, each ?. yields
                // null and String.Format inserts an empty string for the placeholder, so the three
                // texts still build; for example, a template "Get {0}" becomes "Get ".
                var cantidadCuentaConTuCasa = await Mvx.IoCProvider.Resolve<IContratarCuentaConTuCasaManager>().GetParametrizacionCuentaContucasa();

                CantidadPromocionCuentaConTuCasa = String.Format(GetLocalizedText("CantidadPromocionCuentaConTuCasa"), cantidadCuentaConTuCasa?.PromocionCuantiaTexto);
                TituloPromoCuentaConTuCasa = String.Format(GetLocalizedText("TituloPromoCuentaConTuCasa"), cantidadCuentaConTuCasa?.PromocionCuantiaTexto);
                TituloSinHTMLPromoCuentaConTuCasa = String.Format(GetLocalizedText("TituloSinHTMLPromoCuentaConTuCasa"), cantidadCuentaConTuCasa?.PromocionCuantiaTexto);
                // The conditions text is shown as it is; a null parametrization leaves it null.
                PromoCuentaConTuCasaDesc = cantidadCuentaConTuCasa?.PromocionCondicionesBonusTexto;
                // The menu starts hidden; MostrarMenuCommand is what shows it.
                MostrarMenuVisible = false;


                var productoId = InputParameter.ProductoId;
                // Both requests start before either is awaited, so they run concurrently. WhenAll
                // faults if either one fails, and the exception reaches the catch below without
                // LoadData running.
                Task<IEnumerable<CuentaManagerModel>> cuentasJaltatixTask = _cuentasManager.GetMisCuentas();
                Task<CuentaDetalleResponse> detalleCuentaJaltatixTask = _cuentasManager.ObtenerDetalleCuenta(productoId);
                await Task.WhenAll(cuentasJaltatixTask, detalleCuentaJaltatixTask);
                // Both tasks have completed at this point, so these awaits only unwrap their
                // results.
                var cuentasJaltatix = await cuentasJaltatixTask;
                var detalleCuentaJaltatix = await detalleCuentaJaltatixTask;
                LoadData(cuentasJaltatix, detalleCuentaJaltatix);
                // Must come after LoadData, because LoadData sets NombreCuenta, which is used here
                // as the tracked product name.
                this.TrackState(new DataLayerBuilder()
                    .WithSubsections("cuentas", "detalle cuenta", "", "", "", "")
                    .WithProductName(NombreCuenta)
                    .WithProductType("cuentas")
                    .WithProductCode("")
                    .Build());

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private string _CantidadPromocionCuentaConTuCasa;
        /// <summary>
        /// Also copied into LabelPromo by LoadData for non-credit accounts, so it has to be
        /// formatted before LoadData runs.
        /// </summary>
        public string CantidadPromocionCuentaConTuCasa
        {
            get => _CantidadPromocionCuentaConTuCasa;
            set
            {
                SetProperty(ref _CantidadPromocionCuentaConTuCasa, value);
            }
        }

        private bool _mostrarMenuVisible;
        public bool MostrarMenuVisible
        {
            get => _mostrarMenuVisible;
            set => SetProperty(ref _mostrarMenuVisible, value);
        }

        private IMvxAsyncCommand _mostrarMenuCommand;

        public IMvxAsyncCommand MostrarMenuCommand
        {
            // Built lazily on first read and cached in the field, so every binding gets the same
            // command instance.
            get => _mostrarMenuCommand ?? (_mostrarMenuCommand = new MvxAsyncCommand(async () => await ExecuteMostrarMenuCommand(), () => CanExecuteMostrarMenuCommand()));
        }

        private async Task ExecuteMostrarMenuCommand()
        {
            try
            {
                // Toggling first lets a tap on an open menu close it. Either way, the delay then
                // sets it hidden, so a menu opened by a tap closes at the latest 4000 ms later.
                MostrarMenuVisible = !MostrarMenuVisible;
                await Task.Delay(4000);
                MostrarMenuVisible = false;
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteMostrarMenuCommand()
        {
            return true;
        }

        private string _sharedText;

        public string SharedText
        {
            get => _sharedText;
            set
            {
                SetProperty(ref _sharedText, value);
                ((IMvxCommand)CompartirCommand).RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _compartirCommand;

        public IMvxAsyncCommand CompartirCommand
        {
            // Enabled only while SharedText is non-empty. LoadData assigns SharedText at its end,
            // possibly as an empty string.
            get => _compartirCommand ?? (_compartirCommand = new MvxAsyncCommand(ExecuteCompartirCommand, CanExecuteCompartirCommand));
        }

        private async Task ExecuteCompartirCommand()
        {
            try
            {
                // Opens the platform share sheet through MAUI with the text built in LoadData.
                ShareTextRequest request = new ShareTextRequest { Text = SharedText, Title = "Compartir" };
                await Share.RequestAsync(request);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteCompartirCommand()
        {
            return !string.IsNullOrEmpty(SharedText);
        }

        private string _TituloPromoCuentaConTuCasa;
        public string TituloPromoCuentaConTuCasa
        {
            get => _TituloPromoCuentaConTuCasa;
            set
            {
                SetProperty(ref _TituloPromoCuentaConTuCasa, value);
            }
        }

        private string _TituloSinHTMLPromoCuentaConTuCasa;
        public string TituloSinHTMLPromoCuentaConTuCasa
        {
            get => _TituloSinHTMLPromoCuentaConTuCasa;
            set
            {
                SetProperty(ref _TituloSinHTMLPromoCuentaConTuCasa, value);
            }
        }

        private string _PromoCuentaConTuCasaDesc;
        public string PromoCuentaConTuCasaDesc
        {
            get => _PromoCuentaConTuCasaDesc;
            set
            {
                SetProperty(ref _PromoCuentaConTuCasaDesc, value);
            }
        }

        private string _NombreCuenta;
        public string NombreCuenta
        {
            get => _NombreCuenta;
            set
            {
                SetProperty(ref _NombreCuenta, value);
            }
        }

        private CuentaManagerModel _Cuenta;
        public CuentaManagerModel Cuenta
        {
            get => _Cuenta;
            set => SetProperty(ref _Cuenta, value);
        }

        private bool _esCuentaConTuCasa;
        public bool EsCuentaConTuCasa
        {
            get => _esCuentaConTuCasa;
            set => SetProperty(ref _esCuentaConTuCasa, value);
        }

        private DatosContratacionViewModel _DatosContratacion;
        public DatosContratacionViewModel DatosContratacion
        {
            get => _DatosContratacion;
            set
            {
                SetProperty(ref _DatosContratacion, value);
            }
        }

        private string _Iban;
        public string IBAN
        {
            get => _Iban;
            set
            {
                SetProperty(ref _Iban, value);
            }
        }

        private IMvxAsyncCommand _copiarIbanCommand;

        public IMvxAsyncCommand CopiarIbanCommand
        {
            // No can-execute predicate is given here, unlike the other commands in this class.
            get => _copiarIbanCommand ?? (_copiarIbanCommand = new MvxAsyncCommand(() => ExecuteCopiarIbanCommand()));
        }

        private async Task ExecuteCopiarIbanCommand()
        {
            try
            {
                // Copies the formatted IBAN as shown on screen, then confirms with an alert; the
                // tracking call below runs only after both succeed.
                await Clipboard.SetTextAsync(IBAN);
                await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("TextoCopiado"));

                // Substring(4, 8) needs ProductoId to be at least 12 characters long. With a
                // shorter id it throws after the copy and alert, and the exception goes to
                // HandleTalvotixError.
                this.TrackInteraction("clickElement", new DataLayerBuilder()
                    .WithSubsections("cuentas", "herramientas", "compartir cuenta", "compatir", "", "")
                    .WithTransactionID(InputParameter?.ProductoId.Substring(4, 8))
                    .WithEventAction("herramientas")
                    .WithEventCategory("compartir-cuenta")
                    .WithEventDetail("compartir cuenta")
                    .Build());
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private string _Bic;
        public string BIC
        {
            get => _Bic;
            set
            {
                SetProperty(ref _Bic, value);
            }
        }

        private bool _isCredito;

        public bool IsCredito
        {
            get => _isCredito;
            set
            {
                SetProperty(ref _isCredito, value);
            }
        }

        private AmountViewModel _AmountLeft;

        public AmountViewModel AmountLeft
        {
            get => _AmountLeft;
            set
            {
                SetProperty(ref _AmountLeft, value);
            }
        }

        private AmountViewModel _AmountCenter;

        public AmountViewModel AmountCenter
        {
            get => _AmountCenter;
            set
            {
                SetProperty(ref _AmountCenter, value);
                // Derives DetalleRetencionVisible from the new value. A null AmountCenter or an
                // AmountValue of 0 or less gives false, while an AmountValue of 25.5 gives true.
                // That setter also re-queries the retentions command.
                if (AmountCenter?.AmountValue > 0)
                {
                    DetalleRetencionVisible = true;
                }
                else
                {
                    DetalleRetencionVisible = false;
                }
            }
        }

        private AmountViewModel _AmountRight;

        public AmountViewModel AmountRight
        {
            get => _AmountRight;
            set
            {
                SetProperty(ref _AmountRight, value);
            }
        }

        private string _labelLeft;

        public string LabelLeft
        {
            get => _labelLeft;
            set
            {
                SetProperty(ref _labelLeft, value);
            }
        }

        private string _labelCenter;

        public string LabelCenter
        {
            get => _labelCenter;
            set
            {
                SetProperty(ref _labelCenter, value);
            }
        }

        private string _labelPromo;

        public string LabelPromo
        {
            get => _labelPromo;
            set
            {
                SetProperty(ref _labelPromo, value);
            }
        }

        private bool _navegacionLabelCenterEnabled;

        /// <summary>
        /// The setter is private, so only LoadData decides this value. Each change re-queries
        /// NavigateToRetencionesDetalleCommand, whose CanExecute returns this value.
        /// </summary>
        public bool NavegacionLabelCenterEnabled
        {
            get => _navegacionLabelCenterEnabled;
            private set
            {
                SetProperty(ref _navegacionLabelCenterEnabled, value);
                ((IMvxCommand)NavigateToRetencionesDetalleCommand).RaiseCanExecuteChanged();
            }
        }

        private string _labelRight;

        public string LabelRight
        {
            get => _labelRight;
            set
            {
                SetProperty(ref _labelRight, value);
            }
        }
        private void LoadData(IEnumerable<CuentaManagerModel> cuentasJaltatix, CuentaDetalleResponse detalleCuentaJaltatix)
        {
            // Matches Numero against the requested ProductoId; when nothing matches, cuenta is
            // null.
            CuentaManagerModel cuenta = cuentasJaltatix.FirstOrDefault(c => c.Numero == InputParameter?.ProductoId);
            Cuenta = cuenta;
            // Operations is filled asynchronously by LoadOperaciones and can arrive after the rest
            // of LoadData has run.
            LoadOperaciones(cuenta);

            IBAN = cuenta.IbanFormateado;
            NombreCuenta = cuenta.Alias;
            BIC = detalleCuentaJaltatix.Bic;

            IsCredito = cuenta.EsCuentaCredito;
            // Credit accounts take all three slots from the detail response: Saldo on the left,
            // SaldoRetenido in the center and SaldoDisponible on the right, under the Limite,
            // Dispuesto and DisponibleExcedido texts. Retentions navigation stays off for them.
            if (IsCredito)
            {
                AmountLeft = new AmountViewModel { Amount = Convert.ToDouble(detalleCuentaJaltatix.Saldo), Currency = cuenta.SimboloMoneda };
                AmountCenter = new AmountViewModel { Amount = Convert.ToDouble(detalleCuentaJaltatix.SaldoRetenido), Currency = cuenta.SimboloMoneda };
                AmountRight = new AmountViewModel { Amount = Convert.ToDouble(detalleCuentaJaltatix.SaldoDisponible), Currency = cuenta.SimboloMoneda };
                LabelLeft = GetLocalizedText("Limite");
                LabelCenter = GetLocalizedText("Dispuesto");
                LabelRight = GetLocalizedText("DisponibleExcedido");
                NavegacionLabelCenterEnabled = false;
            }
            else
            {
                // Other accounts take the left balance from the account list (SaldoCapital) and
                // the center and right balances from the detail response.
                AmountLeft = new AmountViewModel { Amount = cuenta.SaldoCapital, Currency = cuenta.SimboloMoneda };
                AmountCenter = new AmountViewModel { Amount = Convert.ToDouble(detalleCuentaJaltatix.SaldoRetenido), Currency = cuenta.SimboloMoneda };
                AmountRight = new AmountViewModel { Amount = Convert.ToDouble(detalleCuentaJaltatix.SaldoDisponible), Currency = cuenta.SimboloMoneda };
                LabelLeft = GetLocalizedText("Saldo");
                LabelCenter = GetLocalizedText("Retenido");
                LabelRight = GetLocalizedText("Disponible");
                LabelPromo = CantidadPromocionCuentaConTuCasa;
                // Relies on AmountCenter having been assigned just above. Its setter has already
                // set DetalleRetencionVisible, so retentions navigation is enabled exactly when
                // the retained amount is above zero.
                NavegacionLabelCenterEnabled = DetalleRetencionVisible;
            }



            // SetTitulares appends every related person from the detail response;
            // DatosContratacion then receives its own copy of that list.
            var auxTitulares = new List<TitularCuenta>();
            SetTitulares(detalleCuentaJaltatix, auxTitulares);

            DatosContratacion = new DatosContratacionViewModel()
            {
                Titulares = new List<TitularCuenta>(auxTitulares),
                FechaApertura = detalleCuentaJaltatix.FechaApertura,
                DireccionCorreo = detalleCuentaJaltatix.VentanaCorreo1 != null ? detalleCuentaJaltatix.VentanaCorreo1 + "\n" + detalleCuentaJaltatix.VentanaCorreo2 + "\n" + detalleCuentaJaltatix.VentanaCorreo3 : null

            };

            // EsCuentaConTuCasa is recomputed only when the operation rule allows it; otherwise it
            // keeps its current value, which is false unless it was set earlier.
            if (cuenta != null)
            {
                var operativasManager = Mvx.IoCProvider.Resolve<IOperativasManager>();
                if (operativasManager.ReglaPermitada(TipoOperativa.ContratarProductos_ContratarCuentaConTuCasa))
                {
                    // The Length > 12 check comes before Substring(10, 2), which needs at least 12
                    // characters. Because && short-circuits left to right, a short number
                    // evaluates to false instead of throwing.
                    EsCuentaConTuCasa = cuenta.Modo == "38" && cuenta.Convenio == 0 && cuenta.Numero.Length > 12 && (cuenta.Numero.Substring(10, 2) == "09");
                }
            }
            else
            {
                EsCuentaConTuCasa = false;
            }

            MapInformacionEconomica(detalleCuentaJaltatix.InformacionEconomica);

            // Builds the share text one line per part, adding each part only when it is present.
            // An IBAN, a BIC and two people A and B give the balance lines, then "IBAN: …", "BIC:
            // …" and "Titulares: A, B".
            var texto = "";
            if (AmountLeft != null)
            {
                if (AmountLeft.Amount.HasValue)
                {
                    texto += "Saldo: " + AmountLeft.ToString() + "\n";
                }
            }
            if (AmountRight != null)
            {
                if (AmountRight.Amount.HasValue)
                {
                    texto += "Saldo disponible: " + AmountRight.ToString() + "€\n";
                }
            }
            if (IBAN != null && IBAN != "")
            {
                texto += "IBAN: " + IBAN + "\n";
            }
            if (BIC != null && BIC != "")
            {
                texto += "BIC: " + BIC + "\n";
            }
            // The Titulares line lists everyone SetTitulares gathered, including disponentes,
            // corresponsales, fiadores and usufructuarios, not only titulares.
            if (DatosContratacion?.Titulares != null)
            {
                if (DatosContratacion?.Titulares.Count >= 1)
                {
                    texto += "Titulares: ";
                    // Every name except the last gets ", " appended, so a single person yields
                    // just the name with no separator.
                    for (int i = 0; i <= DatosContratacion?.Titulares.Count - 1; i++)
                    {
                        var titular = DatosContratacion?.Titulares[i];
                        if (i < DatosContratacion?.Titulares.Count - 1)
                        {
                            texto += titular.Nombre + ", ";
                        }
                        else
                        {
                            texto += titular.Nombre;
                        }
                    }
                }
            }
            SharedText = texto;
        }
        /// <summary>
        /// Mutates the response objects: each person gets NombreStr set to the localized label of
        /// its group and RelacionStr set to the Relacion text. Groups are appended in a fixed order
        /// (Titulares, Disponentes, Corresponsales, Fiadores, Usufructuarios), and a null group is
        /// skipped.
        /// </summary>
        private void SetTitulares(CuentaDetalleResponse cuenta, List<TitularCuenta> auxTitulares)
        {
            if (cuenta.Titulares != null)
            {
                foreach (var titular in cuenta.Titulares)
                {
                    titular.NombreStr = GetLocalizedText("Titular");
                    titular.RelacionStr = GetLocalizedText("Relacion");
                    auxTitulares.Add(titular);
                }
            }
            if (cuenta.Disponentes != null)
            {
                foreach (var titular in cuenta.Disponentes)
                {
                    titular.NombreStr = GetLocalizedText("Disponentes");
                    titular.RelacionStr = GetLocalizedText("Relacion");
                    auxTitulares.Add(titular);
                }
            }
            if (cuenta.Corresponsales != null)
            {
                foreach (var titular in cuenta.Corresponsales)
                {
                    titular.NombreStr = GetLocalizedText("Corresponsales");
                    titular.RelacionStr = GetLocalizedText("Relacion");
                    auxTitulares.Add(titular);
                }
            }
            if (cuenta.Fiadores != null)
            {
                foreach (var titular in cuenta.Fiadores)
                {
                    titular.NombreStr = GetLocalizedText("Fiadores");
                    titular.RelacionStr = GetLocalizedText("Relacion");
                    auxTitulares.Add(titular);
                }
            }
            if (cuenta.Usufructuarios != null)
            {
                foreach (var titular in cuenta.Usufructuarios)
                {
                    titular.NombreStr = GetLocalizedText("Usufructuarios");
                    titular.RelacionStr = GetLocalizedText("Relacion");
                    auxTitulares.Add(titular);
                }
            }
        }

        /// <summary>
        /// Operations is loaded only for an operable account; a null or non-operable account sets
        /// it to null.
        /// </summary>
        private async Task LoadOperaciones(CuentaManagerModel product)
        {
            if (product != null && product.EsOperable)
            {
                Operations = await _productsManager.GetCuentaOperations(product);
            }
            else
            {
                Operations = null;
            }
        }

        private bool _detalleRetencionVisible;
        public bool DetalleRetencionVisible
        {
            get => _detalleRetencionVisible;
            set
            {
                SetProperty(ref _detalleRetencionVisible, value);
                ((IMvxCommand)NavigateToRetencionesDetalleCommand).RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand _navigateToRetencionesDetalleCommand;

        public IMvxAsyncCommand NavigateToRetencionesDetalleCommand
        {
            // CanExecute mirrors NavegacionLabelCenterEnabled, so this command is available only
            // for non-credit accounts with a retained amount above zero.
            get => _navigateToRetencionesDetalleCommand ?? (_navigateToRetencionesDetalleCommand = new MvxAsyncCommand(async () => await ExecuteNavigateToRetencionesDetalleCommand(), () => CanExecuteNavigateToRetencionesDetalleCommand()));
        }


        private async Task ExecuteNavigateToRetencionesDetalleCommand()
        {
            try
            {
                // The selection is tracked before navigating, so it is recorded even if the
                // navigation then fails.
                RegistrarSeleccionDeCuenta();

                var args = new RetencionesCuentaDetalleViewModelArgs()
                {
                    NumCuenta = Cuenta.Numero,
                    Flat = _flat
                };
                await _navigationService.Navigate<RetencionesCuentaDetalleViewModel, RetencionesCuentaDetalleViewModelArgs>(args);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteNavigateToRetencionesDetalleCommand()
        {
            return NavegacionLabelCenterEnabled;
        }
        /// <summary>
        /// Re-evaluated from App.Usuario on every read: false when there is no user, and true only
        /// for a TipoDeLogin.Usuario login. It also gates the alias command.
        /// </summary>
        public bool EditarAliasVisible
        {
            get
            {
                Usuario user = App.Usuario;
                if (user == null)
                {
                    return false;
                }
                return user.TipoUsuario == TipoDeLogin.Usuario;
            }
        }
        private IMvxAsyncCommand _navigateToEditarAliasProductoCommand;

        public IMvxAsyncCommand NavigateToEditarAliasProductoCommand
        {
            get => _navigateToEditarAliasProductoCommand ?? (_navigateToEditarAliasProductoCommand = new MvxAsyncCommand(async () => await ExecuteNavigateToEditarAliasProductoCommand(), () => CanExecuteNavigateToEditarAliasProductoCommand()));
        }


        private async Task ExecuteNavigateToEditarAliasProductoCommand()
        {
            try
            {
                // Numero and NumeroSinOfuscar both get the raw ProductoId, and a missing Orden
                // becomes its type's default through GetValueOrDefault.
                var args = new EditarAliasProductoViewModelArgs()
                {
                    Producto = new ProductoSimple()
                    {
                        Alias = Cuenta.Alias,
                        Numero = InputParameter.ProductoId,
                        NumeroSinOfuscar = InputParameter.ProductoId,
                        Orden = Cuenta.Orden.GetValueOrDefault(),
                        ProductoTipo = Cuenta.ClaseCuenta,
                    },
                    NavigateToHomeResumen = true
                };
                // Substring(4, 10) needs a ProductoId of at least 14 characters. A shorter one
                // throws here, before the navigation, and the error goes to HandleTalvotixError.
                this.TrackInteraction("clickElement", new DataLayerBuilder()
                   .WithSubsections("cuentas", "herramientas", "editar cuentas", "", "", "")
                   .WithTransactionID(InputParameter?.ProductoId.Substring(4, 10))
                   .WithEventAction("herramientas")
                   .WithEventCategory("editar-cuenta")
                   .WithEventDetail("editar cuenta")
                   .Build());
                await _navigationService.Navigate<EditarAliasProductoViewModel, EditarAliasProductoViewModelArgs>(args);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteNavigateToEditarAliasProductoCommand()
        {
            return EditarAliasVisible;
        }

        private List<TextosInformacion> informacionEconomica;
        public List<TextosInformacion> InformacionEconomica
        {
            get => informacionEconomica;
            set => SetProperty(ref informacionEconomica, value);
        }

        /// <summary>
        /// Each line is trimmed and split on every double space, giving up to three columns. Pieces
        /// beyond the third are dropped, missing ones become "", and single spaces inside a column
        /// are kept. For example, "Interes  1,00 %  Anual" gives Interes, 1,00 % and Anual. Lines
        /// that are blank after trimming are skipped, and a null or empty list leaves
        /// InformacionEconomica unchanged.
        /// </summary>
        private void MapInformacionEconomica(List<AgrInformacionEconomica> informacionEconomica)
        {
            if (informacionEconomica != null && informacionEconomica.Any())
            {
                var auxLista = new List<TextosInformacion>();
                foreach (var cuenta in informacionEconomica)
                {
                    var textos = cuenta.Linea.Trim().Split(new string[] { "  " }, StringSplitOptions.RemoveEmptyEntries);

                    var texto = new TextosInformacion()
                    {
                        Columna1 = textos.Count() > 0 ? textos[0] : "",
                        Columna2 = textos.Count() > 1 ? textos[1] : "",
                        Columna3 = textos.Count() > 2 ? textos[2] : ""
                    };
                    if (textos.Any())
                    {
                        auxLista.Add(texto);
                    }
                }
                InformacionEconomica = auxLista;
            }
        }

        /// <summary>
        /// Compares the item title literally against four Spanish captions. Those four navigate and
        /// return true, and any other title returns false. The retentions case records the same
        /// tracking state as the retentions command.
        /// </summary>
        public override bool HandleOperationItemClicked(Enlace item)
        {
            switch (item.Titulo)
            {
                case "Retenciones en cuenta":
                    {
                        RegistrarSeleccionDeCuenta();
                        var args = new RetencionesCuentaDetalleViewModelArgs()
                        {
                            NumCuenta = Cuenta.Numero,
                            Flat = _flat
                        };
                        _navigationService.Navigate<RetencionesCuentaDetalleViewModel, RetencionesCuentaDetalleViewModelArgs>(args);
                        return true;
                    }
                case "Pago de impuestos":
                    {
                        var args = new PagoImpuestosViewModelArgs()
                        {
                            CuentaSeleccionada = InputParameter?.ProductoId,
                            Flat = _flat
                        };
                        _navigationService.Navigate<PagoImpuestosViewModel, PagoImpuestosViewModelArgs>(args);
                        return true;
                    }
                case "Nuevo certificado":
                    {
                        var args = new NuevoCertificadoCuentaViewModelArgs
                        {
                            Flat = _flat,
                            IbanCuentaSeleccionada = Cuenta.Iban
                        };
                        _navigationService.Navigate<NuevoCertificadoCuentaViewModel, NuevoCertificadoCuentaViewModelArgs>(args);
                        return true;
                    }
                case "Consultar certificados":
                    {
                        var args = new ConsultarCertificadoCuentaViewModelArgs
                        {
                            Flat = _flat,
                            IbanCuentaSeleccionada = Cuenta.Iban
                        };
                        _navigationService.Navigate<ConsultarCertificadoCuentaViewModel, ConsultarCertificadoCuentaViewModelArgs>(args);
                        return true;
                    }

            }
            return false;
        }

        /// <summary>
        /// Supplies no data layer here; this class sends its tracking directly through TrackState
        /// and TrackInteraction.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Reads _flat and Cuenta through ?., so a state is still sent, with null fields, when they
        /// are unset. TransactionId is whatever _flat carries.
        /// </summary>
        private void RegistrarSeleccionDeCuenta()
        {
            this.TrackState(new DataLayerBuilder()
                .WithSubsections("cuentas", "retenciones", "1 seleccion cuenta", "", "", "")
                .WithProductType("cuentas")
                .WithProductCode(Cuenta?.Numero)
                .WithProcessType("operativa cliente")
                .WithProductName("retenciones")
                .WithProcessName("retenciones")
                .WithProcessStatus("iniciado")
                .WithProcessStep("1")
                .WithEvent(1, _flat?.TransactionId)
                .WithProcessOrigin(_flat?.ProcessOrigin)
                .WithTransactionID(_flat?.TransactionId)
                .Build());
        }
    }

    /// <summary>
    /// Holds one economic-information line split by MapInformacionEconomica into at most three
    /// display columns; unused columns hold empty strings.
    /// </summary>
    public class TextosInformacion
    {
        public string Columna1 { get; set; }
        public string Columna2 { get; set; }
        public string Columna3 { get; set; }
    }
}

/*
 * Drives an accounts screen: it fetches the user's accounts, keeps the consultable non-goal ones
 * as display items, and tracks the chosen one through AccountSelectedIndex. SelectedAccount, the
 * permission flags and the operations menu all derive from that index. Initialize must run first;
 * it loads the promotion texts, the accounts, the initial selection, that account's operations and
 * the first page of movements. Selection changes, filter changes, paging and both refresh commands
 * reload movements through the products manager, which also stores the movement filter used by the
 * chips and the PDF and Excel exports. Discreet mode is mirrored into
 * App.OcultarInfoSensibleGeneral, and a shared timer gates product refresh.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaConTuCasa;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Sca;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.Services.Session;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using Newtonsoft.Json;
using System.Collections.ObjectModel;
using System.Data;
using System.Timers;
using static TorteZa.Core.Helpers.Extensions;
using TipoMovimiento = TorteZa.Core.Models.TipoMovimiento;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Works over two account lists. CuentasJaltatix is the full manager result, and Cuentas holds
    /// the filtered display items. Every per-account action reads SelectedAccount, which resolves
    /// AccountSelectedIndex against Cuentas, so the two must change together. Members such as
    /// IsBusy, Operations, Title, NoDataStr, OcultarInfoSensible, ButtonEnabled and
    /// _navigationService are not declared in this class.
    /// </summary>
    public class CuentasViewModel
    : BaseOperativesViewModel<CuentasViewModelArgs>, ICuentasListViewModel
    {
        /// <summary>
        /// Injected through the constructor. Besides loading operations and movements, it is where
        /// the movement filter and the "more pages" state live: GetMovimientosFiltro,
        /// SaveMovimientosFilters and GetPaginacionDisponible are all read from it after each load.
        /// </summary>
        private readonly IProductsManager _productsManager;
        /// <summary>
        /// Resolved once in the constructor and read by PuedeHacerBizum, PuedeHacerTransferencias
        /// and PuedeHacerTraspasos every time those getters are evaluated, so rule checks always
        /// use the manager's current state.
        /// </summary>
        private IOperativasManager _operativasManager;
        /// <summary>
        /// Analytics properties passed on to some destination screens and read by
        /// RegistrarSeleccionDeCuenta. It comes from the input arguments or, when none are given, a
        /// new instance whose ProcessOrigin is "menu operativas".
        /// </summary>
        private PropiedadesFlat _flat;
        /// <summary>
        /// Zero-based page of movements already shown. LoadMovimientos always fetches page 0, so
        /// every path that reloads from scratch (account change, opening filters, removing a
        /// filter) sets this back to 0, and ExecuteVerMasCommand moves it forward one page at a
        /// time.
        /// </summary>
        private int _pagina;
        private bool _isLoadingGeneral;
        private string _CantidadPromocionCuentaConTuCasa;
        private string _TituloPromoCuentaConTuCasa;
        private string _TituloSinHTMLPromoCuentaConTuCasa;
        private string _PromoCuentaConTuCasaDesc;
        private string _ultimaSincronizacion;

        //BEGIN FIELD

        private bool _esCuentaConTuCasa;
        /// <summary>
        /// Backs BotoneraVisible. It is hidden while an account change is loading and shown again
        /// afterwards for every login type except NoEmpresaHelvetia.
        /// </summary>
        private bool botoneraVisible;

        /// <summary>
        /// ButtonEnabled starts true so the first tap on an account card can navigate;
        /// ExecuteNavigateToSelectedCuenta turns it off while a navigation is in progress.
        /// </summary>
        public CuentasViewModel(IProductsManager productsManager)
        {
            ButtonEnabled = true;
            _productsManager = productsManager;
            _operativasManager = Mvx.IoCProvider.Resolve<IOperativasManager>();
        }

        /// <summary>
        /// Runs the first load in a fixed order, because each step needs the one before it. The
        /// promotion texts must exist before LoadCuentas copies them into the items, the accounts
        /// must exist before an index is chosen, and the index must be set before operations and
        /// movements load for SelectedAccount.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // Both busy flags are raised for the whole first load, and the finally block
                // lowers them on every exit, including cancellation and errors.
                IsBusy = true;
                IsLoadingGeneral = true;
                var numeroProducto = InputParameter?.NumeroProducto;
                Title = GetLocalizedText("Title");
                NoDataStr = GetLocalizedText("NoData");
                // The fallback origin applies only when the caller passed no Flat at all; a
                // supplied Flat is kept as given.
                _flat = InputParameter?.Flat ?? new PropiedadesFlat { ProcessOrigin = "menu operativas" };
                // A null global flag means discreet mode has never been set in this session, so it
                // is treated as off.
                OcultarInfoSensible = App.OcultarInfoSensibleGeneral == null ? false : App.OcultarInfoSensibleGeneral.Value;
                // Fetched before LoadCuentas because LoadCuentas reads
                // CantidadPromocionCuentaConTuCasa and PromoCuentaConTuCasaDesc into each
                // promotion account item; loading the accounts first would leave those item texts
                // null.
                GetParametrizacionCuentaConTuCasaResponse promocionactiva = await Mvx.IoCProvider.Resolve<IContratarCuentaConTuCasaManager>().GetParametrizacionCuentaContucasa();
                // When the response is null, string.Format receives a null argument and puts an
                // empty string in the placeholder, so the localized text still shows without the
                // amount.
                CantidadPromocionCuentaConTuCasa = string.Format(this.GetLocalizedText("CantidadPromocionCuentaConTuCasa"), promocionactiva?.PromocionCuantiaTexto);
                TituloPromoCuentaConTuCasa = string.Format(this.GetLocalizedText("TituloPromoCuentaConTuCasa"), promocionactiva?.PromocionCuantiaTexto);
                TituloSinHTMLPromoCuentaConTuCasa = string.Format(this.GetLocalizedText("TituloSinHTMLPromoCuentaConTuCasa"), promocionactiva?.PromocionCuantiaTexto);
                // The conditions text is used as given; it is null when the promo response is null.
                PromoCuentaConTuCasaDesc = promocionactiva?.PromocionCondicionesBonusTexto;

                await LoadCuentas();
                // An empty account list is handled here before any index is chosen, because the
                // selection, operations and movements steps below all need at least one displayed
                // account.
                if (Cuentas == null || Cuentas.Count() == 0)
                {
                    // The user is told there are no accounts, then the RootViewPresentationHint
                    // leaves this screen; nothing else is loaded.
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("SinCuentas"), "", GetLocalizedSharedText("Ok"));
                    await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
                }
                else
                {
                    // When no product number is passed, AccountSelectedIndex keeps its starting
                    // value of 0, so the first displayed account is used.
                    if (!string.IsNullOrEmpty(InputParameter?.NumeroProducto))
                    {
                        TrySeleccionarCuentaOrDefault(InputParameter?.NumeroProducto);
                    }

                    // Operations and movements load one after the other here, while
                    // SelectedCuentaChangedExecute runs the same two loads at the same time.
                    await LoadOperaciones(SelectedAccount);
                    await LoadMovimientos();

                    NoData = Movimientos == null || !Movimientos.Any();

                    // The action bar is shown only after movements are loaded, and stays hidden
                    // for the NoEmpresaHelvetia login type.
                    BotoneraVisible = !(App.Usuario.TipoUsuario == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.NoEmpresaHelvetia);
                }
                CalculadoraVisible = false;
                // The discreet-mode toggle appears only when the user's profile enables it; any
                // missing link in the profile chain counts as disabled.
                ModoDiscretoVisible = App.Usuario?.Perfil?.Configuracion?.ModoDiscretoActivo ?? false;
                IOperativasManager operativas = Mvx.IoCProvider.Resolve<IOperativasManager>();
                // The download menu is offered only when the operating rule for downloading
                // movement documents allows it.
                DescargarDocumentosVisible = operativas.ReglaPermitada(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente.TipoOperativa.Cuentas_DescargarDocumentoMovimientos);

                // Runs last so the refresh button state and the timer handler are set up only
                // after a first load that did not throw.
                ActualizarRefreshTimer();
            }
            catch (OperationCanceledException)
            {
                // A cancelled load ends silently; the finally block still clears both busy flags.
                return;
            }
            catch (Exception ex)
            {
                // Any other failure goes to the shared error handler, here with its second
                // argument set to true, and the screen keeps whatever state was reached before the
                // error.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsLoadingGeneral = false;
                IsBusy = false;
            }
        }



        //Es llamado al mostrar la vista cada vez que se navega a esta
        public override async void ViewAppearing()
        {
            // Reloads the discreet-mode flag from App every time the view appears, so a toggle
            // made on another screen through App.OcultarInfoSensibleGeneral is applied to the
            // amounts already on this one. Being async void, it catches its own errors.
            base.ViewAppearing();
            try
            {
                OcultarInfoSensible = App.OcultarInfoSensibleGeneral == null ? false : App.OcultarInfoSensibleGeneral.Value;
                ActualizarModoDiscreto();
            }

            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }

        }

        /// <summary>
        /// Chooses the display item whose account Numero equals the given number, using a
        /// culture-aware, case-sensitive comparison. For accounts numbered A, B and C, asking for B
        /// sets index 1; asking for Z gives -1 from FindIndex and falls back to index 0. Initialize
        /// calls it only after checking that Cuentas has items.
        /// </summary>
        private void TrySeleccionarCuentaOrDefault(string nuemroProducto)
        {
            int? index = null;
            if (Cuentas != null)
            {
                index = Cuentas.ToList().FindIndex(t => string.Equals(nuemroProducto, t.ProductoFavorito.Numero, StringComparison.CurrentCulture));
            }
            // A null index (Cuentas was null) compares as false, just like -1, so both cases take
            // the fallback branch.
            if (index >= 0)
            {
                AccountSelectedIndex = index.Value;
            }
            else
            {
                if (Cuentas.Any())
                {
                    AccountSelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Rebuilds both account lists from the accounts manager. The full response goes to
        /// CuentasJaltatix and is annotated in place, while only accounts that pass the goal and
        /// consultable checks become display items. Cuentas is replaced in one assignment, so
        /// bindings see the new list once.
        /// </summary>
        private async Task LoadCuentas()
        {
            var response = await Mvx.IoCProvider.Resolve<ICuentasManager>().GetMisCuentas();
            // Stored before the loop because CuentasHelper.EsCuentaMetas and
            // CalcularEsCuentaConTuCasa look each account up against this full list, not against
            // the filtered one.
            CuentasJaltatix = response;
            var items = new List<ModuloHomeProductoFavoritoCuentaViewModel>();
            foreach (var cuenta in CuentasJaltatix)
            {
                // Takes the two characters at positions 14 and 15 of the IBAN. For an IBAN whose
                // characters there are '0' and '3' the result is "03", so the flag below becomes
                // true. An IBAN shorter than 16 characters makes Substring throw, which ends the
                // load and reaches the caller's error handler.
                var digitosControlCccInterno = cuenta.Iban.Substring(14, 2);
                // Puedo modificar los cobros domiciliados cuando el digito de control no sea VCC, contrato de complemento a pensión, nomina, o aval topeColateral.
                cuenta.PuedoModificarCancelarDomiciliaciones = digitosControlCccInterno is "01" or "03" or "06" or "93" or "94";

                // Computed before the filter so the same value feeds both the item flag and the
                // choice of whether to copy the promotion texts into the item.
                bool esCuentaConTuCasa = CalcularEsCuentaConTuCasa(cuenta);
                // Goal ("metas") accounts are always left out of the list, and so are accounts
                // that are not consultable. The displayed list can therefore be shorter than
                // CuentasJaltatix, and AccountSelectedIndex refers to the displayed list.
                if (cuenta != null && !CuentasHelper.EsCuentaMetas(cuenta.Iban, CuentasJaltatix))
                {
                    if (cuenta.EsConsultable)
                    {
                        // Both the card tap and the detail action use
                        // NavigateToSelectedCuentaCommand. Non-promotion accounts get empty
                        // promotion texts instead of nulls. The amount mask starts visible only
                        // when the session flag and the profile setting are both on.
                        items.Add(new ModuloHomeProductoFavoritoCuentaViewModel
                        {
                            Nombre = cuenta.Alias,
                            Numero = cuenta.Numero,
                            ProductoFavorito = cuenta,
                            Saldo = new AmountViewModel(Convert.ToDouble(cuenta.SaldoCapital), cuenta.SimboloMoneda),
                            EsCuentaConTuCasa = esCuentaConTuCasa,
                            CantidadPromocionCuentaConTuCasa = esCuentaConTuCasa ? CantidadPromocionCuentaConTuCasa : "",
                            PromoCuentaConTuCasaDesc = esCuentaConTuCasa ? PromoCuentaConTuCasaDesc : "",
                            TarjetaSeleccionadaCommand = NavigateToSelectedCuentaCommand,
                            VerDetalleProductoCommand = NavigateToSelectedCuentaCommand,
                            ImporteDiscreto = cuenta.ImporteDiscreto,
                            ImporteDiscretoVisible = OcultarInfoSensible && App.Usuario?.Perfil?.Configuracion?.ModoDiscretoActivo == true,
                        });
                    }
                }
            }

            // Replacing the list does not touch AccountSelectedIndex; callers that reload accounts
            // choose the index themselves afterwards.
            Cuentas = items;
        }

        public bool IsLoadingGeneral
        {
            get => _isLoadingGeneral;
            set => SetProperty(ref _isLoadingGeneral, value);
        }

        /// <summary>
        /// Activa el boton de refrescar al finalizar el timer, y solo activado para la view actual
        /// </summary>
        private void ActualizarRefreshTimer()
        {
            // The timer comes from a shared service, so it can already be running from a refresh
            // started earlier. In that case the refresh button starts disabled and is enabled by
            // OnTimedEvent when the timer elapses.
            System.Timers.Timer refreshTimer = Mvx.IoCProvider.Resolve<ICacheRefreshTimerService>().ObtenerRefreshtimerRefrescarProductosCuentas();
            RefrescarProductosEnabled = !refreshTimer.Enabled;
            // A handler is added each time this method runs and removed once in ViewDestroy.
            refreshTimer.Elapsed += OnTimedEvent;
        }

        public override void ViewDestroy(bool viewFinishing = true)
        {
            // Removes the Elapsed handler added in ActualizarRefreshTimer, so the shared timer no
            // longer reaches this view model after its view is destroyed. The handler is removed
            // before the base class is told about the destruction.
            Mvx.IoCProvider.Resolve<ICacheRefreshTimerService>().ObtenerRefreshtimerRefrescarProductosCuentas().Elapsed -= OnTimedEvent;
            base.ViewDestroy(viewFinishing);
        }
        /// <summary>
        /// Formatted once in Initialize and copied into promotion account items by LoadCuentas.
        /// Changing it later does not update items that were already built.
        /// </summary>
        public string CantidadPromocionCuentaConTuCasa
        {
            get { return _CantidadPromocionCuentaConTuCasa; }
            set
            {
                SetProperty(ref _CantidadPromocionCuentaConTuCasa, value);
            }
        }
        public string TituloPromoCuentaConTuCasa
        {
            get { return _TituloPromoCuentaConTuCasa; }
            set
            {
                SetProperty(ref _TituloPromoCuentaConTuCasa, value);
            }
        }
        public string TituloSinHTMLPromoCuentaConTuCasa
        {
            get { return _TituloSinHTMLPromoCuentaConTuCasa; }
            set
            {
                SetProperty(ref _TituloSinHTMLPromoCuentaConTuCasa, value);
            }
        }
        /// <summary>
        /// Holds the promotion conditions text as received; LoadCuentas copies it into each
        /// promotion account item.
        /// </summary>
        public string PromoCuentaConTuCasaDesc
        {
            get { return _PromoCuentaConTuCasaDesc; }
            set
            {
                SetProperty(ref _PromoCuentaConTuCasaDesc, value);
            }
        }
        //END MVVM FROM MODEL
        //BEGIN MODEL BINDS
        public string UltimaSincronizacion
        {
            get => _ultimaSincronizacion;
            set
            {
                SetProperty(ref _ultimaSincronizacion, value);
                RaisePropertyChanged(() => UltimaSincronizacion);
            }
        }

        //END MODEL BINDS
        //BEGIN PROPERTIES

        public bool EsCuentaConTuCasa
        {
            // Describes the currently selected account only. LoadMovimientos sets it to false at
            // the start of every load and recalculates it once the movements have arrived.
            get => _esCuentaConTuCasa;
            set => SetProperty(ref _esCuentaConTuCasa, value);
        }

        /// <summary>
        /// Hidden at the start of an account change so its actions cannot run against a half-loaded
        /// account, and shown again afterwards except for the NoEmpresaHelvetia login type.
        /// </summary>
        public bool BotoneraVisible
        {
            get => botoneraVisible;
            set => SetProperty(ref botoneraVisible, value);
        }

        //END PROPERTIES


        //BEGIN FROM MODEL

        IEnumerable<ModuloHomeProductoFavoritoCuentaViewModel> _cuentas;
        /// <summary>
        /// The display list. Its positions are what AccountSelectedIndex and SelectedAccount refer
        /// to, and it can be shorter than CuentasJaltatix because goal and non-consultable accounts
        /// are left out.
        /// </summary>
        public IEnumerable<ModuloHomeProductoFavoritoCuentaViewModel> Cuentas
        {
            get => _cuentas;
            set => SetProperty(ref _cuentas, value);
        }

        IEnumerable<CuentaManagerModel> _cuentasJaltatix;
        /// <summary>
        /// The full list from the accounts manager, including accounts that are not displayed. It
        /// is used for per-IBAN lookups and to know which movement cache files to clear.
        /// </summary>
        public IEnumerable<CuentaManagerModel> CuentasJaltatix
        {
            get => _cuentasJaltatix;
            set => SetProperty(ref _cuentasJaltatix, value);
        }

        /// <summary>
        /// Every set raises change notices for the three permission properties and re-evaluates the
        /// transfer commands, even when the value is unchanged, because those properties are
        /// computed from SelectedAccount rather than stored.
        /// </summary>
        public int AccountSelectedIndex
        {
            get => _accountSelectedIndex;
            set
            {
                SetProperty(ref _accountSelectedIndex, value);
                RaisePropertyChanged(() => PuedeHacerBizum);
                RaisePropertyChanged(() => PuedeHacerTransferencias);
                RaisePropertyChanged(() => PuedeHacerTraspasos);
                ((IMvxCommand)IrATransferenciasCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)IrATraspasosCommand).RaiseCanExecuteChanged();
            }
        }
        /// <summary>
        /// Computed on every read from Cuentas and AccountSelectedIndex, never cached.
        /// ElementAtOrDefault returns null for an index outside the list; for example, index 3 on a
        /// three-item list gives null instead of throwing.
        /// </summary>
        public CuentaManagerModel SelectedAccount
        {
            get
            {
                return Cuentas == null ? null : Cuentas.ElementAtOrDefault(AccountSelectedIndex)?.ProductoFavorito;
            }
        }
        private int _accountSelectedIndex;
        //END FROM MODEL

        //BEGIN MVX COMMANDS
        #region SelectedCuentaChangedCommand
        private IMvxAsyncCommand<ModuloHomeProductoFavoritoCuentaViewModel> _SelectedCuentaChangedCommand;
        /// <summary>
        /// The trailing true lets executions overlap, so a second account tap can start while the
        /// first load is still running. cuentaseleccionadaActual and the stale-result check in
        /// LoadMovimientos keep the overlapping runs from undoing each other.
        /// </summary>
        public IMvxAsyncCommand<ModuloHomeProductoFavoritoCuentaViewModel> SelectedCuentaChangedCommand
        {
            get
            {
                //<!-- BEGIN USER CODE SelectedCuentaChangedCommand -->
                //<!-- END USER CODE SelectedCuentaChangedCommand -->
                return _SelectedCuentaChangedCommand ?? (_SelectedCuentaChangedCommand = new MvxAsyncCommand<ModuloHomeProductoFavoritoCuentaViewModel>(
                    async (ModuloHomeProductoFavoritoCuentaViewModel pro) =>
                    {
                        await SelectedCuentaChangedExecute(pro);
                        //<!-- BEGIN USER CODE SelectedCuentaChangedCommand  -->
                        //<!-- END USER CODE SelectedCuentaChangedCommand  -->
                    },
                    (ModuloHomeProductoFavoritoCuentaViewModel pro) =>
                    {
                        //<!-- BEGIN USER CODE CanExecuteSelectedCuentaChanged -->
                        return CanExecuteSelectedCuentaChanged(pro);
                        //<!-- END USER CODE CanExecuteSelectedCuentaChanged -->
                    }, true));
            }
        }

        /// <summary>
        /// Indica la última cuenta que se ha seleccionado.
        /// </summary>
        private string cuentaseleccionadaActual;

        /// <summary>
        /// Switches the screen to another account. It clears movements, the calculator, filter
        /// chips and the page counter, sets the new index, loads operations and movements in
        /// parallel, and then rebuilds the chips from the stored filter. The stored filter itself
        /// is not cleared here, so it still applies to the new account's movements.
        /// </summary>
        private async Task SelectedCuentaChangedExecute(ModuloHomeProductoFavoritoCuentaViewModel pro)
        {

            //BEGIN USER CODE SelectedCuentaChangedExecute
            try
            {
                IsBusy = true;

                // Records the newest requested account. If the user taps A and then B, A's run may
                // finish later, but its finally block sees B here and leaves IsBusy on for B's
                // run.
                cuentaseleccionadaActual = pro.Numero;

                // Clearing the movements first hides the old account's list while the new one
                // loads, and leaves ResetCalculadora nothing to deselect.
                Movimientos = null;
                NoData = false;
                BotoneraVisible = false;
                ResetCalculadora();
                AppliedFilters = new ObservableCollection<CuentasFiltroItemViewModel>();
                _pagina = 0;
                // Maps the tapped item back to its position by equality against the display items;
                // the new index immediately changes SelectedAccount for the loads below.
                AccountSelectedIndex = Cuentas.ToList().FindIndex(x => x.Equals(pro));

                // Both loads start before either is awaited. LoadOperaciones receives the account
                // explicitly, while LoadMovimientos reads SelectedAccount itself and drops its
                // result if the selection changed meanwhile.
                var opTask = LoadOperaciones(SelectedAccount);
                var movTask = LoadMovimientos();
                await Task.WhenAll(opTask, movTask);
                // Runs after the loads so the chips match the filter that the movement load just
                // used.
                LoadFiltersApplied();
                BotoneraVisible = !(App.Usuario.TipoUsuario == Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Usuario.TipoDeLogin.NoEmpresaHelvetia);
            }
            catch (OperationCanceledException) { }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                if (cuentaseleccionadaActual == pro.Numero)
                {
                    IsBusy = false;
                }
            }
            //END USER CODE SelectedCuentaChangedExecute

            //BEGIN MVX COMMANDS
            //END MVX COMMANDS
            //BEGIN USER CODE
            //END USER CODE

        }
        /// <summary>
        /// Stops a tap on the item that is already selected from starting a reload; null items are
        /// rejected too. The check compares references against the item at the current index.
        /// </summary>
        private bool CanExecuteSelectedCuentaChanged(ModuloHomeProductoFavoritoCuentaViewModel pro)
        {
            //<!-- BEGIN USER CODE CanExecuteSelectedCuentaChanged -->
            return pro != null && !(pro == Cuentas.ElementAt(AccountSelectedIndex));
            //<!-- END USER CODE CanExecuteSelectedCuentaChanged -->
        }
        #endregion

        #region NavigateToSelectedProductCommand
        private IMvxAsyncCommand<CuentaManagerModel> _navigateToSelectedCuentaCommand;
        public IMvxAsyncCommand<CuentaManagerModel> NavigateToSelectedCuentaCommand
        {
            get
            {
                //<!-- BEGIN USER CODE NavigateToSelectedProductCommand -->
                //<!-- END USER CODE NavigateToSelectedProductCommand -->
                return _navigateToSelectedCuentaCommand ?? (_navigateToSelectedCuentaCommand = new MvxAsyncCommand<CuentaManagerModel>(
                    async (CuentaManagerModel prod) =>
                    {
                        await ExecuteNavigateToSelectedCuenta(prod);
                        //<!-- BEGIN USER CODE NavigateToSelectedProductCommand  -->
                        //<!-- END USER CODE NavigateToSelectedProductCommand  -->
                    },
                    (CuentaManagerModel prod) =>
                    {
                        //<!-- BEGIN USER CODE CanExecuteNavigateToSelectedCuenta -->
                        return CanExecuteNavigateToSelectedCuenta(prod);
                        //<!-- END USER CODE CanExecuteNavigateToSelectedCuenta -->
                    }));
            }
        }

        /// <summary>
        /// Navigation needs an account to read Numero from, so null parameters keep the command
        /// disabled.
        /// </summary>
        private bool CanExecuteNavigateToSelectedCuenta(CuentaManagerModel prod)
        {
            //<!-- BEGIN USER CODE CanExecuteNavigateToSelectedCuenta -->
            return prod != null;
            //<!-- END USER CODE CanExecuteNavigateToSelectedCuenta -->
        }

        /// <summary>
        /// Opens the detail screen for the tapped account, identified by Numero. ButtonEnabled
        /// blocks a second tap while the first navigation is awaited, and App.CurrentViewModel is
        /// set before navigating.
        /// </summary>
        private async Task ExecuteNavigateToSelectedCuenta(CuentaManagerModel prod)
        {
            //<!-- BEGIN USER CODE ExecuteNavigateToSelectedCuenta -->
            try
            {
                if (!ButtonEnabled)
                {
                    return;
                }
                ButtonEnabled = false;
                App.CurrentViewModel = typeof(CuentaDetailViewModel);
                await _navigationService.Navigate<CuentaDetailViewModel, CuentaDetailViewModelArgs>(new CuentaDetailViewModelArgs() { ProductoId = prod.Numero });
                ButtonEnabled = true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            //<!-- END USER CODE ExecuteNavigateToSelectedCuenta -->
        }

        #endregion

        #region Movimientos
        private ObservableCollection<MovimientoGroup> _Movimientos;
        /// <summary>
        /// Setting a new collection re-evaluates the calculator command. ExecuteVerMasCommand
        /// changes the collection in place instead, and raises the Movimientos change by hand.
        /// </summary>
        public ObservableCollection<MovimientoGroup> Movimientos
        {
            get { return _Movimientos; }
            set
            {
                SetProperty(ref _Movimientos, value);
                ((IMvxCommand)CalculadoraCommand).RaiseCanExecuteChanged();
            }
        }
        #endregion // Movimientos

        //BEGIN CUSTOM CODE
        //<!-- BEGIN USER CODE SelectedCuentaChangedExecute1 -->
        async Task LoadMovimientos()
        {
            try
            {
                // Both flags are lowered before the fetch so the filter button and the promotion
                // UI are hidden while loading.
                EsCuentaConTuCasa = false;
                IsFilterVisible = false;
                if (SelectedAccount != null)
                {
                    var cuentaSolicitada = SelectedAccount;
                    var movimientos = await _productsManager.GetMovimientosAgrupadosCuentas(cuentaSolicitada, 0);
                    // A newer selection made while this load was running takes precedence.
                    if (cuentaSolicitada != SelectedAccount)
                    {
                        // A stale load exits before updating paging, the empty state, the filter
                        // button, the promotion flag or analytics; the newer load sets all of
                        // them.
                        return;
                    }
                    Movimientos = movimientos;
                }
                else
                {
                    Movimientos = null;
                }

                // Read from the manager after the fetch because the manager records whether
                // another page exists while loading.
                VerMas = _productsManager.GetPaginacionDisponible();
                MovimientosRequest filtro = _productsManager.GetMovimientosFiltro();
                // The banner about older movements shows only on the last page of an unfiltered
                // list. With more pages pending, or with any filter set, it stays hidden.
                InfoMovimientosAnteriorres90Visible = !VerMas && !filtro.TieneFiltros;

                // Resets the empty-state text, because OpenFiltersExecute may have switched it to
                // the filtered wording on an earlier load.
                NoDataStr = GetLocalizedText("NoData");
                NoData = Movimientos == null || !Movimientos.Any();
                IsFilterVisible = true;
                // Looks the account up in the full list by IBAN, so the promotion check uses the
                // manager's account object rather than the display item.
                CuentaManagerModel cuenta = CuentasJaltatix.FirstOrDefault(c => c.Iban == SelectedAccount.Iban);
                if (cuenta != null)
                {
                    EsCuentaConTuCasa = CalcularEsCuentaConTuCasa(cuenta);
                }
                else
                {
                    EsCuentaConTuCasa = false;
                }

                // Sends the analytics state only when the load reached this point, so stale or
                // failed loads send nothing.
                RegistrarDetalleMovimientosFlat();
            }
            catch (OperationCanceledException) { }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Returns true only when the operating rule for contracting products is allowed, the
        /// account is not null, and CuentasHelper reports its IBAN as a promotion account within
        /// CuentasJaltatix. It resolves its own operations manager through the container, and that
        /// local hides the field of the same name.
        /// </summary>
        private bool CalcularEsCuentaConTuCasa(CuentaManagerModel cuentaJaltatix)
        {
            IOperativasManager _operativasManager = Mvx.IoCProvider.Resolve<IOperativasManager>();
            if (!_operativasManager.ReglaPermitada(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente.TipoOperativa.General_ContratarProductos))
            {
                return false;
            }
            if (cuentaJaltatix is null)
            {
                return false;
            }
            // CuentasJaltatix must already be set, which holds both in LoadCuentas and in
            // LoadMovimientos.
            return CuentasHelper.EsCuentaConTuCasa(cuentaJaltatix.Iban, CuentasJaltatix);
        }

        /// <summary>
        /// Only operable accounts get an operations list. Null or non-operable accounts set
        /// Operations to null, so no operations are offered for them.
        /// </summary>
        private async Task LoadOperaciones(CuentaManagerModel cuenta)
        {
            if (cuenta != null && cuenta.EsOperable)
            {
                Operations = await _productsManager.GetCuentaOperations(cuenta);
            }
            else
            {
                Operations = null;
            }
        }

        #region SelectedMovimientoCommand
        private IMvxCommand _SelectedMovimientoCommand;
        /// <summary>
        /// MvxCommand takes an action, so the async lambda runs as async void and errors are caught
        /// inside SelectedMovimientoExecute. Selections of any other type are ignored.
        /// </summary>
        public IMvxCommand SelectedMovimientoCommand
        {
            get
            {
                return _SelectedMovimientoCommand ?? (_SelectedMovimientoCommand = new MvxCommand<object>(async (selection) =>
                {
                    if (selection is MovimientoViewModel)
                    {
                        var item = selection as MovimientoViewModel;
                        await SelectedMovimientoExecute(item);
                    }
                }));
            }
        }

        /// <summary>
        /// Shows the full-screen loader for the whole lookup and navigation, and lowers it in the
        /// finally block even when the lookup fails.
        /// </summary>
        private async Task SelectedMovimientoExecute(MovimientoViewModel mov)
        {
            try
            {
                IsLoadingGeneral = true;
                await SeleccionarMovimientoTalvotix(mov);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsLoadingGeneral = false;
            }
        }

        /// <summary>
        /// Opens the right detail screen for a tapped movement. It builds a Producto from the
        /// selected account, fetches the full movement by id, and then picks the plain detail, the
        /// PFM movement detail or the single PFM transaction detail, based on the movement's PFM
        /// data and the user's PFM settings.
        /// </summary>
        private async Task SeleccionarMovimientoTalvotix(MovimientoViewModel mov)
        {
            // The account is taken from the display list at the current index, so this must run
            // while that index is valid.
            var selectedCuentaViewModel = Cuentas.ElementAt(AccountSelectedIndex);
            var selectedCuenta = selectedCuentaViewModel.ProductoFavorito;

            string productoId = selectedCuenta.Numero;

            // Null Orden values become 0, and Dispuesto takes the amount of the account's
            // Disponible value.
            Producto productoSeleccionado = new Producto()
            {
                Alias = selectedCuenta.Alias,
                AliasPM = selectedCuenta.Alias,
                Numero = selectedCuenta.Numero,
                IBAN = selectedCuenta.Iban,
                Prefijo = selectedCuenta.ClaseCuenta,
                EsConsultable = selectedCuenta.EsConsultable,
                Tipo = TipoProducto.CUENTA,
                Saldo = selectedCuenta.SaldoCapital,
                Moneda = selectedCuenta.SimboloMoneda,
                Orden = selectedCuenta.Orden.GetValueOrDefault(),
                IdProductoInterno = selectedCuenta.Numero,
                Nombre = selectedCuenta.Alias,
                Oculto = selectedCuenta.Oculto,
                Operable = selectedCuenta.EsOperable,
                Dispuesto = selectedCuenta.Disponible.AmountValue,
                OrdenPM = selectedCuenta.Orden.GetValueOrDefault()

            };

            // The first call passes true as a third argument. If it throws PfmException, the error
            // is reported and the same movement is fetched again without that argument.
            // Serializing in both branches keeps serializedCuentaSeleccionada definitely assigned
            // for the compiler.
            Movimiento movimientoSeleccionado = null;
            string serializedCuentaSeleccionada;
            try
            {
                movimientoSeleccionado = await _productsManager.GetMovimientoById(productoId, ConvertToMovimiento(mov), true);
                serializedCuentaSeleccionada = JsonConvert.SerializeObject(productoSeleccionado);
            }
            catch (PfmException ex)
            {
                ReportInternalError(new ClientTraceRequest(ex, Microsoft.Maui.ApplicationModel.VersionTracking.CurrentVersion, App.Usuario?.CodigoUsuario));
                movimientoSeleccionado = await _productsManager.GetMovimientoById(productoId, ConvertToMovimiento(mov));
                serializedCuentaSeleccionada = JsonConvert.SerializeObject(productoSeleccionado);
            }

            // A movement that cannot be found leads to no navigation and no message.
            if (movimientoSeleccionado != null)
            {
                // Si el usuario no tiene activado AF o no quiere ver información pfm al pulsar en movimiento -> detalle de movimiento sin información pfm
                if (!movimientoSeleccionado.PFMHabilitado || App.Usuario?.Perfil?.Configuracion?.Pfm?.Finanzas?.Activado != true || !App.Usuario.PfmLogado)
                {
                    await _navigationService.Navigate<CuentasDetalleMovimientoViewModel, CuentasDetalleMovimientoViewModelArgs>(new CuentasDetalleMovimientoViewModelArgs()
                    {
                        Cuenta = productoSeleccionado,
                        Movimiento = movimientoSeleccionado,
                        Flat = new PropiedadesFlat { ProcessOrigin = "menu operativas" }
                    });
                }
                // El usuario tiene activado AF y quiere ver información pfm
                else
                {
                    // pfm detalle de movimiento
                    if (movimientoSeleccionado.PFMRestoTransacciones.Any())
                    {
                        var args = new PfmDetalleMovimientoViewModelArgs()
                        {
                            NumeroCuenta = productoId,
                            NumeroOperacion = movimientoSeleccionado.NumeroOperacion,
                            MovimientoPfmId = movimientoSeleccionado.IdMovimientoPFM,
                            ProductoJson = serializedCuentaSeleccionada,
                            Flat = new PropiedadesFlat { ProcessOrigin = "menu operativas" },
                        };
                        await _navigationService.Navigate<PfmDetalleMovimientoViewModel, PfmDetalleMovimientoViewModelArgs>(args);
                    }
                    // pfm detalle de transacción unica
                    else
                    {
                        var args = new PfmDetalleTransaccionViewModelArgs()
                        {
                            Movimiento = movimientoSeleccionado,
                            TransaccionId = movimientoSeleccionado.PFMTransaccionPrincipal.Id,
                            NumeroCuenta = productoId,
                            NumeroOperacion = movimientoSeleccionado.NumeroOperacion,
                            MovimientoPfmId = movimientoSeleccionado.IdMovimientoPFM,
                            ProductoJson = serializedCuentaSeleccionada,
                            IbanProductoAsociado = selectedCuentaViewModel.ProductoFavorito.Iban,
                            AliasProductoAsociado = selectedCuentaViewModel.ProductoFavorito.Alias,
                            TipoProducto = TipoProducto.CUENTA,
                            Flat = new PropiedadesFlat { ProcessOrigin = "menu operativas" }
                        };
                        await _navigationService.Navigate<PfmDetalleTransaccionViewModel, PfmDetalleTransaccionViewModelArgs>(args);
                    }
                }
            }
        }

        /// <summary>
        /// Convierte de viewModel a model para dejarlo cacheado y usarlo en las siguientes pantallas
        /// </summary>
        /// <param name="viewModel"></param>
        /// <returns></returns>
        public Movimiento ConvertToMovimiento(MovimientoViewModel viewModel)
        {
            if (viewModel == null) { return null; }
            var model = new Movimiento()
            {
                NumeroOperacion = viewModel.NumeroOperacion,
                ConceptoMovimiento = viewModel.Name,
                Concepto = viewModel.Name,
                FechaOperacion = viewModel.Date,
                FechaValor = viewModel.Date,
                Importe = viewModel.Amount?.Amount ?? 0,
                Saldo = viewModel.Balance?.Amount ?? 0,
                Moneda = viewModel.Amount?.Currency ?? "EUR",
                Registros = new List<string> { viewModel.Description },
                Aplazable = viewModel.Aplazable,
                Financiado = viewModel.Financiado,
                FechaPago = viewModel.FechaPago,
                PendienteAutorizar = viewModel.PendienteAutorizar,
                IdMovimientoPFM = viewModel.TalvotixPfmId,
                Referencia1 = viewModel.Referencia1,
                TextoLinea1 = viewModel.Name,
                TextoLinea2 = viewModel.Description,
                NumeroProducto = viewModel.NumeroProductoAsociado,
                TipoProductoOtroBanco = viewModel.TipoProducto
            };
            return model;
        }

        //END CUSTOM CODE

        #endregion

        bool _noData;
        /// <summary>
        /// Set from the loaded movements; true when the list is null or has no groups, which shows
        /// the empty-state text held in NoDataStr.
        /// </summary>
        public bool NoData
        {
            get => _noData;
            set => SetProperty(ref _noData, value);
        }

        #region InfoMovimientosAnteriorres90Visible
        private bool _InfoMovimientosAnteriorres90Visible;
        /// <summary>
        /// Recomputed by every movement load and page fetch, so closing the banner with
        /// CerrarInfoMovimientosAnteriores90Command lasts only until the next load.
        /// </summary>
        public bool InfoMovimientosAnteriorres90Visible
        {
            get { return _InfoMovimientosAnteriorres90Visible; }
            set { SetProperty(ref _InfoMovimientosAnteriorres90Visible, value); }
        }
        #endregion // InfoMovimientosAnteriorres90Visible

        #region CerrarInfoMovimientosAnteriores90Command
        private IMvxAsyncCommand _cerrarInfoMovimientosAnteriores90Command;
        public IMvxAsyncCommand CerrarInfoMovimientosAnteriores90Command
        {
            get
            {
                //<!-- BEGIN USER CODE CerrarInfoMovimientosAnteriores90Command -->
                //<!-- END USER CODE CerrarInfoMovimientosAnteriores90Command -->
                return _cerrarInfoMovimientosAnteriores90Command ?? (_cerrarInfoMovimientosAnteriores90Command = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteCerrarInfoMovimientosAnteriores90Command();
                        //<!-- BEGIN USER CODE CerrarInfoMovimientosAnteriores90Command  -->
                        //<!-- END USER CODE CerrarInfoMovimientosAnteriores90Command  -->
                    },
                    () =>
                    {
                        //<!-- BEGIN USER CODE CanExecuteCerrarInfoMovimientosAnteriores90Command -->
                        return CanExecuteCerrarInfoMovimientosAnteriores90Command();
                        //<!-- END USER CODE CanExecuteCerrarInfoMovimientosAnteriores90Command -->
                    }));
            }
        }
        private async Task ExecuteCerrarInfoMovimientosAnteriores90Command()
        {
            //<!-- BEGIN USER CODE ExecuteCerrarInfoMovimientosAnteriores90Command -->
            try
            {
                InfoMovimientosAnteriorres90Visible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            //<!-- END USER CODE ExecuteCerrarInfoMovimientosAnteriores90Command -->
        }
        private bool CanExecuteCerrarInfoMovimientosAnteriores90Command()
        {
            //<!-- BEGIN USER CODE CanExecuteCerrarInfoMovimientosAnteriores90Command -->
            return true;
            //<!-- END USER CODE CanExecuteCerrarInfoMovimientosAnteriores90Command -->
        }
        #endregion
        #region VerMas
        private bool _VerMas;
        /// <summary>
        /// Each set re-evaluates VerMasCommand, whose CanExecute returns this value, so the button
        /// turns off once the manager reports no further pages.
        /// </summary>
        public bool VerMas
        {
            get { return _VerMas; }
            set
            {
                SetProperty(ref _VerMas, value);
                ((IMvxCommand)VerMasCommand).RaiseCanExecuteChanged();
            }
        }
        #endregion // VerMas

        #region VerMasCommand
        private IMvxAsyncCommand _verMasCommand;
        public IMvxAsyncCommand VerMasCommand
        {
            get
            {
                //<!-- BEGIN USER CODE VerMasCommand -->
                //<!-- END USER CODE VerMasCommand -->
                return _verMasCommand ?? (_verMasCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteVerMasCommand();
                        //<!-- BEGIN USER CODE VerMasCommand  -->
                        //<!-- END USER CODE VerMasCommand  -->
                    },
                    () =>
                    {
                        //<!-- BEGIN USER CODE CanExecuteVerMasCommand -->
                        return CanExecuteVerMasCommand();
                        //<!-- END USER CODE CanExecuteVerMasCommand -->
                    }));
            }
        }
        /// <summary>
        /// Appends the next page of movements to the list. Incoming groups whose key matches an
        /// existing non-empty group are merged into it, and the rest are appended as new groups.
        /// For example, with groups K1 and K2 shown and a page bringing K2 and K3, K2's items go to
        /// the end of K2 and K3 becomes a new group.
        /// </summary>
        private async Task ExecuteVerMasCommand()
        {
            //BEGIN USER CODE ExecuteVerMasCommand
            try
            {
                // Uses its own busy flag so the list can show a paging indicator without the
                // screen-wide IsBusy overlay.
                IsBusyMovimientos = true;
                // The page is incremented before the fetch. If the fetch fails, _pagina goes
                // back, and the next "ver más" asks for the same page again.
                _pagina++;

                IEnumerable<MovimientoGroup> movimientosPaginados;
                try
                {
                    movimientosPaginados = await LoadMovimientosPaginadas();
                }
                catch
                {
                    _pagina--;
                    throw;
                }
                VerMas = _productsManager.GetPaginacionDisponible();
                MovimientosRequest filtro = _productsManager.GetMovimientosFiltro();
                InfoMovimientosAnteriorres90Visible = !VerMas && !filtro.TieneFiltros;
                if (Movimientos == null)
                {
                    Movimientos = new ObservableCollection<MovimientoGroup>();
                }

                foreach (var grupo in movimientosPaginados)
                {
                    var listaActu = Movimientos.FirstOrDefault(item => item.Key == grupo.Key);
                    // An existing group with this key but no items is not merged into; the
                    // incoming group is added as a separate entry with the same key.
                    if (listaActu != null && listaActu.Any())
                    {
                        foreach (var movimiento in grupo)
                        {
                            listaActu.Add(movimiento);
                        }
                    }
                    else
                    {
                        Movimientos.Add(grupo);
                    }
                }

                // Needed because Add on an existing collection does not go through the Movimientos
                // setter; when the collection was just created above, the setter already raised
                // the change once.
                RaisePropertyChanged(() => Movimientos);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusyMovimientos = false;
            }

            //END USER CODE ExecuteVerMasCommand

            //BEGIN USER CODE
            //END USER CODE

        }
        private bool CanExecuteVerMasCommand()
        {
            //BEGIN USER CODE CanExecuteVerMasCommand
            return VerMas;
            //END USER CODE CanExecuteVerMasCommand
        }

        /// <summary>
        /// Fetches the page in _pagina for SelectedAccount as they are when called; unlike
        /// LoadMovimientos, it does not check whether the selection changed during the fetch.
        /// </summary>
        async Task<IEnumerable<MovimientoGroup>> LoadMovimientosPaginadas()
        {
            return await _productsManager.GetMovimientosAgrupadosCuentas(SelectedAccount, _pagina);
        }
        #endregion
        #region isBusyMovimientos
        private bool _isBusyMovimientos;
        public bool IsBusyMovimientos
        {
            get { return _isBusyMovimientos; }
            set { SetProperty(ref _isBusyMovimientos, value); }
        }
        #endregion // isBusyMovimientos

        #region AppliedFilters
        /// <summary>
        /// Chips for the active filter. LoadFiltersApplied rebuilds the whole collection from the
        /// stored filter, and RemoveFilterExecute removes single chips, matching them by Text.
        /// </summary>
        private ObservableCollection<CuentasFiltroItemViewModel> _AppliedFilters;
        public ObservableCollection<CuentasFiltroItemViewModel> AppliedFilters
        {
            get { return _AppliedFilters; }
            set { SetProperty(ref _AppliedFilters, value); }
        }
        #endregion // AppliedFilters

        #region IsFilterVisible
        private bool _IsFilterVisible;
        public bool IsFilterVisible
        {
            get { return _IsFilterVisible; }
            set { SetProperty(ref _IsFilterVisible, value); }
        }
        #endregion // IsFilterVisible

        #region OpenFiltersCommand
        private IMvxAsyncCommand _OpenFiltersCommand;
        /// <summary>
        /// The lambda returns the task directly instead of awaiting it inside.
        /// </summary>
        public IMvxAsyncCommand OpenFiltersCommand
        {
            get
            {
                //<!-- BEGIN USER CODE OpenFiltersCommand -->
                //<!-- END USER CODE OpenFiltersCommand -->
                return _OpenFiltersCommand ?? (_OpenFiltersCommand = new MvxAsyncCommand(
                    () =>
                    {
                        return OpenFiltersExecute();
                        //<!-- BEGIN USER CODE OpenFiltersCommand  -->
                        //<!-- END USER CODE OpenFiltersCommand  -->
                    },
                    () =>
                    {
                        //<!-- BEGIN USER CODE CanExeceuteOpenFilters -->
                        return CanExeceuteOpenFilters();
                        //<!-- END USER CODE CanExeceuteOpenFilters -->
                    }));
            }
        }
        /// <summary>
        /// Opens the filter screen and waits for its result, then reloads page 0 of movements. A
        /// non-null result also rebuilds the filter chips; a null result reloads without touching
        /// the chips. When the reload comes back empty, the empty-state text switches to the
        /// filtered wording.
        /// </summary>
        private async Task OpenFiltersExecute()
        {
            //BEGIN USER CODE OpenFiltersExecute
            try
            {
                // Clears calculator selections before leaving, since the movement list is rebuilt
                // on return.
                ResetCalculadora();

                var args = new CuentasFiltrosViewModelArgs()
                {
                    NumeroCuenta = SelectedAccount.Numero,
                };

                MovimientosRequest cambiosFiltros = await _navigationService.Navigate<CuentasFiltrosViewModel, CuentasFiltrosViewModelArgs, MovimientosRequest>(args);

                // The busy overlay goes on only after the filter screen closes, so it never covers
                // that screen.
                IsBusy = true;
                _pagina = 0;
                await Task.Delay(500);  //Dejo pasar un rato antes de recargar para dejar tiempo al API
                if (cambiosFiltros != null)
                {
                    LoadFiltersApplied();
                    await LoadMovimientos();
                }
                else
                {
                    await LoadMovimientos();  // Ahora uso el filtro Unico

                }
                if (Movimientos == null || !Movimientos.Any())
                {
                    NoDataStr = GetLocalizedText("NoDataFiltro");
                }

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
            //END USER CODE OpenFiltersExecute
        }
        private bool CanExeceuteOpenFilters()
        {
            //BEGIN USER CODE CanExeceuteOpenFilters
            return true;
            //END USER CODE CanExeceuteOpenFilters
        }
        #endregion
        #region RefreshCommand
        private IMvxCommand _RefreshCommand;
        /// <summary>
        /// A plain MvxCommand over an async void method, so the command returns before the reload
        /// finishes; errors are caught inside the method.
        /// </summary>
        public IMvxCommand RefreshCommand
        {
            get
            {
                //<!-- BEGIN USER CODE RefreshCommand -->
                //<!-- END USER CODE RefreshCommand -->
                return _RefreshCommand ?? (_RefreshCommand = new MvxCommand(
                    () =>
                    {
                        RefreshCommandExecute();
                        //<!-- BEGIN USER CODE RefreshCommand  -->
                        //<!-- END USER CODE RefreshCommand  -->
                    }));
            }
        }

        /// <summary>
        /// Deletes the selected account's cached movements file and reloads page 0. The file name
        /// swaps each '*' in the account number for '_'; for example, "12**34" gives
        /// "movimientos_12__34.txt". ExecuteRefrescarProductosCommand clears the same names.
        /// </summary>
        private async void RefreshCommandExecute()
        {
            //BEGIN USER CODE RefreshCommandExecute
            try
            {
                IsBusy = true;
                IFileService fileService = Mvx.IoCProvider.Resolve<IFileService>();
                var fileName = $"movimientos_{SelectedAccount.Numero.Replace("*", "_")}.txt";
                fileService?.DeletePrivateFile(fileName);
                await LoadMovimientos();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }

            //END USER CODE RefreshCommandExecute

            //BEGIN USER CODE
            //END USER CODE
        }
        #endregion

        #region RemoveFilterCommand
        private IMvxAsyncCommand<CuentasFiltroItemViewModel> _RemoveFilterCommand;
        public IMvxAsyncCommand<CuentasFiltroItemViewModel> RemoveFilterCommand
        {
            get
            {
                //<!-- BEGIN USER CODE RemoveFilterCommand -->
                //<!-- END USER CODE RemoveFilterCommand -->
                return _RemoveFilterCommand ?? (_RemoveFilterCommand = new MvxAsyncCommand<CuentasFiltroItemViewModel>(RemoveFilterExecute));
            }
        }

        /// <summary>
        /// Clears the filter field behind one chip, saves the filter to the manager, removes the
        /// chip and reloads page 0. Abono and Cargo share the Tipo field, and the three date
        /// presets clear both dates. Removing the start date while an end date remains needs a
        /// strong customer authentication check first, and a failed or cancelled check returns
        /// before anything is saved.
        /// </summary>
        private async Task RemoveFilterExecute(CuentasFiltroItemViewModel filtro)
        {
            try
            {
                IsBusy = true;
                _pagina = 0;
                MovimientosRequest filtros = _productsManager.GetMovimientosFiltro();
                switch (filtro.Tipo)
                {
                    case TipoFiltroCuentas.Abono:
                    case TipoFiltroCuentas.Cargo:
                        filtros.Tipo = null;
                        break;
                    case TipoFiltroCuentas.Ultimos90Dias:
                        filtros.FechaInicio = null;
                        filtros.FechaFin = null;
                        break;
                    case TipoFiltroCuentas.MesAnterior:
                        filtros.FechaInicio = null;
                        filtros.FechaFin = null;
                        break;
                    case TipoFiltroCuentas.AnnoActual:
                        filtros.FechaInicio = null;
                        filtros.FechaFin = null;
                        break;
                    case TipoFiltroCuentas.FechaHasta:
                        filtros.FechaFin = null;
                        break;
                    case TipoFiltroCuentas.FechaDesde:
                        if (filtros.FechaFin != null)
                        {
                            // The check uses the operation for consulting movements older than 90
                            // days, keyed by the account number.
                            var validacionsca = await ValidarSCA(SelectedAccount.Numero);
                            if (!validacionsca)
                            {
                                // Returning here skips the save and reload; the finally block
                                // still lowers IsBusy.
                                return;
                            }
                            filtros.FechaInicio = null;
                        }
                        else
                        {
                            filtros.FechaInicio = null;
                        }
                        break;
                    case TipoFiltroCuentas.ImporteDesde:
                        filtros.ImporteMinimo = null;
                        break;
                    case TipoFiltroCuentas.ImporteHasta:
                        filtros.ImporteMaximo = null;
                        break;
                    case TipoFiltroCuentas.Concepto:
                        filtros.Concepto = null;
                        break;
                    case TipoFiltroCuentas.Descripcion:
                        filtros.Descripcion = null;
                        break;
                }

                // Saved before the chip list is touched, so the reload below reads the filter
                // without the removed field.
                _productsManager.SaveMovimientosFilters(filtros);

                // Removes the first chip whose Text equals the tapped chip's Text. If none
                // matches, Remove receives null and changes nothing.
                AppliedFilters.Remove(AppliedFilters.FirstOrDefault(x => x.Text.Equals(filtro.Text)));
                // When exactly one chip is left, Tipo is cleared on this request object and an
                // Abono or Cargo chip, if present, is removed. If the last chip is of another
                // kind, FirstOrDefault returns null and that chip stays.
                if (AppliedFilters.Count == 1)
                {
                    filtros.Tipo = null;
                    AppliedFilters.Remove(AppliedFilters.FirstOrDefault(x => x.Tipo.Equals(TipoFiltroCuentas.Abono) || x.Tipo.Equals(TipoFiltroCuentas.Cargo)));
                }
                await LoadMovimientos();
                await RaisePropertyChanged(() => AppliedFilters);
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
        /// <summary>
        /// Rebuilds the chips from the manager's stored filter, always in the same order: dates,
        /// minimum amount, maximum amount, movement type, concept, description. A start and end
        /// date produce two chips, and a single date produces one. A null filter leaves an empty
        /// list.
        /// </summary>
        private void LoadFiltersApplied()
        {
            MovimientosRequest filtros;
            filtros = _productsManager.GetMovimientosFiltro();
            if (filtros != null)
            {
                AppliedFilters = [];

                if (filtros.FechaInicio != null && filtros.FechaFin != null)
                {
                    // Each date chip is the localized label, a hyphen and the date in dd/MM/yyyy
                    // form.
                    AppliedFilters.Add(new CuentasFiltroItemViewModel { Tipo = TipoFiltroCuentas.FechaDesde, Text = GetLocalizedText("Desde") + "-" + filtros.FechaInicio.Value.ToString("dd/MM/yyyy") });
                    AppliedFilters.Add(new CuentasFiltroItemViewModel { Tipo = TipoFiltroCuentas.FechaHasta, Text = GetLocalizedText("Hasta") + "-" + filtros.FechaFin.Value.ToString("dd/MM/yyyy") });
                }
                else if (filtros.FechaInicio != null)
                {
                    AppliedFilters.Add(new CuentasFiltroItemViewModel { Tipo = TipoFiltroCuentas.FechaDesde, Text = GetLocalizedText("Desde") + "-" + filtros.FechaInicio.Value.ToString("dd/MM/yyyy") }); ;
                }
                else if (filtros.FechaFin != null)
                {
                    AppliedFilters.Add(new CuentasFiltroItemViewModel { Tipo = TipoFiltroCuentas.FechaHasta, Text = GetLocalizedText("Hasta") + "-" + filtros.FechaFin.Value.ToString("dd/MM/yyyy") });
                }

                if (filtros.ImporteMinimo != null)
                {
                    // Amount chips are ">" or "<" followed by the amount formatted by
                    // ToTalvotixAmmountFormat.
                    AppliedFilters.Add(new CuentasFiltroItemViewModel { Tipo = TipoFiltroCuentas.ImporteDesde, Text = ">" + filtros.ImporteMinimo.Value.ToTalvotixAmmountFormat() });
                }
                if (filtros.ImporteMaximo != null)
                {
                    AppliedFilters.Add(new CuentasFiltroItemViewModel { Tipo = TipoFiltroCuentas.ImporteHasta, Text = "<" + filtros.ImporteMaximo.Value.ToTalvotixAmmountFormat() });
                }
                switch (filtros.Tipo)
                {
                    case TipoMovimiento.ABONO:
                        // The type chip's Text is the enum member name, ABONO or CARGO; any other
                        // Tipo value adds no chip.
                        AppliedFilters.Add(new CuentasFiltroItemViewModel { Tipo = TipoFiltroCuentas.Abono, Text = TipoMovimiento.ABONO.ToString() });
                        break;
                    case TipoMovimiento.CARGO:
                        AppliedFilters.Add(new CuentasFiltroItemViewModel { Tipo = TipoFiltroCuentas.Cargo, Text = TipoMovimiento.CARGO.ToString() });
                        break;
                }
                if (filtros.Concepto != null)
                {
                    // Concepto holds a key and a value; the chip shows the value, while the
                    // exports parse the key as the concept id.
                    if (filtros.Concepto != null) { AppliedFilters.Add(new CuentasFiltroItemViewModel { Tipo = TipoFiltroCuentas.Concepto, Text = filtros.Concepto.Value.Value }); }
                }
                if (!string.IsNullOrEmpty(filtros.Descripcion))
                {
                    AppliedFilters.Add(new CuentasFiltroItemViewModel { Tipo = TipoFiltroCuentas.Descripcion, Text = filtros.Descripcion });
                }

                RaisePropertyChanged(() => AppliedFilters);
            }
            else
            {
                AppliedFilters = [];
                RaisePropertyChanged(() => AppliedFilters);
            }
        }


        /// <summary>
        /// Returns true straight away when the SCA manager needs no validation for this account.
        /// Otherwise it opens the validation screen and returns true only for a non-null result
        /// with ValidacionCorrecta set. Errors are handled and give false. The finally block sets
        /// IsBusy to false in every case, including when the caller had set it.
        /// </summary>
        private async Task<bool> ValidarSCA(string identificador)
        {
            try
            {
                var operacionSCAManager = Mvx.IoCProvider.Resolve<ISCAManager>();
                if (operacionSCAManager.RequiereValidacion(OperacionSca.ConsultaMovimientosMas90Dias, identificador))
                {
                    IsBusy = true;
                    var args = new SCAValidacionViewModelArgs
                    {
                        Operacion = OperacionSca.ConsultaMovimientosMas90Dias,
                        Identificador = identificador
                    };
                    SCAValidacionViewModelResult result = await _navigationService.Navigate<SCAValidacionViewModel, SCAValidacionViewModelArgs, SCAValidacionViewModelResult>(args);
                    return result != null && result.ValidacionCorrecta;
                }
                return true;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
                return false;
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        //BEGIN PRESENTERS
        //END PRESENTERS

        #region IrABizumCommand
        private IMvxAsyncCommand _irABizumCommand;
        public IMvxAsyncCommand IrABizumCommand
        {
            get
            {
                //<!-- BEGIN USER CODE IrABizumCommand -->
                //<!-- END USER CODE IrABizumCommand -->
                return _irABizumCommand ?? (_irABizumCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteIrABizumCommand();
                        //<!-- BEGIN USER CODE IrABizumCommand  -->
                        //<!-- END USER CODE IrABizumCommand  -->
                    },
                    () =>
                    {
                        //<!-- BEGIN USER CODE CanExecuteIrABizumCommand -->
                        return CanExecuteIrABizumCommand();
                        //<!-- END USER CODE CanExecuteIrABizumCommand -->
                    }));
            }
        }
        private async Task ExecuteIrABizumCommand()
        {
            //<!-- BEGIN USER CODE ExecuteIrABizumCommand -->
            try
            {
                // Goes to the Bizum home as an internal page with the given route. This command's
                // CanExecute is always true and does not read PuedeHacerBizum.
                Navigate("BizumHome", TipoAccion.InternalPage, "app:BizumHome");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            //<!-- END USER CODE ExecuteIrABizumCommand -->
        }
        private bool CanExecuteIrABizumCommand()
        {
            //<!-- BEGIN USER CODE CanExecuteIrABizumCommand -->
            return true;
            //<!-- END USER CODE CanExecuteIrABizumCommand -->
        }

        /// <summary>
        /// True only when both operating rules allow it, checking Bizum from accounts and general
        /// Bizum use. It does not depend on the selected account, yet AccountSelectedIndex still
        /// raises its change notice.
        /// </summary>
        public bool PuedeHacerBizum => _operativasManager.ReglaPermitada(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente.TipoOperativa.Cuentas_HacerBizum)
                                    && _operativasManager.ReglaPermitada(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente.TipoOperativa.Bizum_UsoGeneral);
        #endregion  // IrABizumCommand

        #region IrATransferenciasCommand
        private IMvxAsyncCommand _irATransferenciasCommand;
        public IMvxAsyncCommand IrATransferenciasCommand
        {
            get
            {
                //<!-- BEGIN USER CODE IrATransferenciasCommand -->
                //<!-- END USER CODE IrATransferenciasCommand -->
                return _irATransferenciasCommand ?? (_irATransferenciasCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteIrATransferenciasCommand();
                        //<!-- BEGIN USER CODE IrATransferenciasCommand  -->
                        //<!-- END USER CODE IrATransferenciasCommand  -->
                    },
                    () =>
                    {
                        //<!-- BEGIN USER CODE CanExecuteIrATransferenciasCommand -->
                        return CanExecuteIrATransferenciasCommand();
                        //<!-- END USER CODE CanExecuteIrATransferenciasCommand -->
                    }));
            }
        }
        private async Task ExecuteIrATransferenciasCommand()
        {
            //<!-- BEGIN USER CODE ExecuteIrATransferenciasCommand -->
            try
            {
                // Prefills the transfer screen with the selected account's IBAN, with TipoProducto
                // 0 and ProcessOrigin "cuentas".
                var args = new TransferenciasViewModelArgs()
                {
                    CuentaPreseleccionada = SelectedAccount.Iban,
                    TipoProducto = 0,
                    Flat = new PropiedadesFlat { ProcessOrigin = "cuentas" }
                };
                await _navigationService.Navigate<TransferenciasViewModel, TransferenciasViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            //<!-- END USER CODE ExecuteIrATransferenciasCommand -->
        }
        private bool CanExecuteIrATransferenciasCommand()
        {
            //<!-- BEGIN USER CODE CanExecuteIrATransferenciasCommand -->
            return PuedeHacerTransferencias;
            //<!-- END USER CODE CanExecuteIrATransferenciasCommand -->
        }
        /// <summary>
        /// True only when the selected account's PermisosOperaciones has a Transferencias entry
        /// whose value is true and the operating rule for account transfers allows it. A missing
        /// entry yields a default pair whose Value is not true, so the result is false.
        /// </summary>
        public bool PuedeHacerTransferencias
        {
            get
            {
                if (SelectedAccount != null && SelectedAccount?.PermisosOperaciones?.Where(p => p.Key == TipoOperacionService.Transferencias).FirstOrDefault().Value == true)
                {
                    return _operativasManager.ReglaPermitada(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente.TipoOperativa.Cuentas_Transferencias);
                }
                return false;
            }
        }
        #endregion  // IrATransferenciasCommand

        #region IrATraspasosCommand
        private IMvxAsyncCommand _irATraspasosCommand;
        public IMvxAsyncCommand IrATraspasosCommand
        {
            get
            {
                //<!-- BEGIN USER CODE IrATraspasosCommand -->
                //<!-- END USER CODE IrATraspasosCommand -->
                return _irATraspasosCommand ?? (_irATraspasosCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteIrATraspasosCommand();
                        //<!-- BEGIN USER CODE IrATraspasosCommand  -->
                        //<!-- END USER CODE IrATraspasosCommand  -->
                    },
                    () =>
                    {
                        //<!-- BEGIN USER CODE CanExecuteIrATraspasosCommand -->
                        return CanExecuteIrATraspasosCommand();
                        //<!-- END USER CODE CanExecuteIrATraspasosCommand -->
                    }));
            }
        }
        private async Task ExecuteIrATraspasosCommand()
        {
            //<!-- BEGIN USER CODE ExecuteIrATraspasosCommand -->
            try
            {
                var serializedSelectedAccount = JsonConvert.SerializeObject(SelectedAccount);
                var args = new TraspasosViewModelArgs()
                {
                    ProductoViewModel = SelectedAccount.Iban,
                    TipoProducto = 0,
                    Flat = new PropiedadesFlat { ProcessOrigin = "cuentas" }
                };
                // Opens transfers between own accounts, preselecting the IBAN of the selected
                // account.
                await _navigationService.Navigate<TraspasosViewModel, TraspasosViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            //<!-- END USER CODE ExecuteIrATraspasosCommand -->
        }

        private bool CanExecuteIrATraspasosCommand()
        {
            //<!-- BEGIN USER CODE CanExecuteIrATraspasosCommand -->
            return PuedeHacerTraspasos;
            //<!-- END USER CODE CanExecuteIrATraspasosCommand -->
        }

        /// <summary>
        /// Same pattern as PuedeHacerTransferencias, using the Traspasos permission entry and the
        /// Traspasos operating rule.
        /// </summary>
        public bool PuedeHacerTraspasos
        {
            get
            {
                if (SelectedAccount != null && SelectedAccount?.PermisosOperaciones?.Where(p => p.Key == TipoOperacionService.Traspasos).FirstOrDefault().Value == true)
                {
                    return _operativasManager.ReglaPermitada(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ReglasOperatividadCliente.TipoOperativa.Traspasos);
                }
                return false;
            }
        }
        #endregion  // IrATraspasosCommand

        #region ShowOperationItemCustomBehavior

        /// <summary>
        /// Handles operation menu items by their exact Titulo text, opening screens that need the
        /// selected account's number or IBAN. True means the item was handled here; false, for any
        /// other title, leaves it to the caller. Navigations are not awaited, so true is returned
        /// as soon as each one starts.
        /// </summary>
        public override bool HandleOperationItemClicked(Enlace item)
        {
            switch (item.Titulo)
            {
                case "Retenciones en cuenta":
                    // Only the withholdings entry records an analytics step before navigating.
                    RegistrarSeleccionDeCuenta();
                    var argsRetenciones = new RetencionesCuentaDetalleViewModelArgs()
                    {
                        NumCuenta = SelectedAccount.Numero,
                        Flat = _flat
                    };
                    _navigationService.Navigate<RetencionesCuentaDetalleViewModel, RetencionesCuentaDetalleViewModelArgs>(argsRetenciones);
                    return true;
                case "Gestión de impuestos":
                    var argsGestionImpuestos = new GestionAnulacionImpuestosViewModelArgs()
                    {
                        CuentaSeleccionada = SelectedAccount.Numero,
                        Flat = new PropiedadesFlat { ProcessOrigin = "menu operativas" }
                    };
                    _navigationService.Navigate<GestionAnulacionImpuestosViewModel, GestionAnulacionImpuestosViewModelArgs>(argsGestionImpuestos);
                    return true;
                case "Devolución de recibos":
                    var argsDevolucionRecibos = new DevolucionRecibosViewModelArgs()
                    {
                        Flat = _flat,
                        IbanCuentaSeleccionada = SelectedAccount.Iban,
                    };
                    _navigationService.Navigate<DevolucionRecibosViewModel, DevolucionRecibosViewModelArgs>(argsDevolucionRecibos);
                    return true;
                case "Transferencias periódicas":
                    var argsTransferenciasPeriodicas = new TransferenciasPeriodicasConsultaViewModelArgs()
                    {
                        Flat = new PropiedadesFlat { ProcessOrigin = "menu operativas" },
                        IbanCuentaSeleccionada = SelectedAccount.Iban,
                    };
                    _navigationService.Navigate<TransferenciasPeriodicasConsultaViewModel, TransferenciasPeriodicasConsultaViewModelArgs>(argsTransferenciasPeriodicas);
                    return true;
                case "Nuevo certificado":
                    var argsNuevoCertificado = new NuevoCertificadoCuentaViewModelArgs()
                    {
                        Flat = _flat,
                        IbanCuentaSeleccionada = SelectedAccount.Iban
                    };
                    _navigationService.Navigate<NuevoCertificadoCuentaViewModel, NuevoCertificadoCuentaViewModelArgs>(argsNuevoCertificado);
                    return true;
                case "Consultar certificados":
                    var argsConsultarCertificado = new ConsultarCertificadoCuentaViewModelArgs()
                    {
                        Flat = _flat,
                        IbanCuentaSeleccionada = SelectedAccount.Iban
                    };
                    _navigationService.Navigate<ConsultarCertificadoCuentaViewModel, ConsultarCertificadoCuentaViewModelArgs>(argsConsultarCertificado);
                    return true;
                case "Pago de impuestos":
                    var argsPagoImpuestos = new PagoImpuestosViewModelArgs()
                    {
                        CuentaSeleccionada = SelectedAccount.Numero,
                        Flat = new PropiedadesFlat { ProcessOrigin = "menu operativas" }
                    };
                    _navigationService.Navigate<PagoImpuestosViewModel, PagoImpuestosViewModelArgs>(argsPagoImpuestos);
                    return true;
                default:
                    return false;
            }
        }

        #endregion  //ShowOperationItemCustomBehavior

        #region CalculadoraBehavior
        /// <summary>
        /// Clears the running total, hides the calculator and unmarks every movement. Called before
        /// the list is replaced or before leaving for the filter screen, so the total never refers
        /// to movements that are gone.
        /// </summary>
        private void ResetCalculadora()
        {
            CantidadCalCuladora = 0;
            CalculadoraVisible = false;
            if (Movimientos != null && Movimientos.Any())
            {
                foreach (var item in Movimientos)
                {
                    item.ForEach(m => m.Seleccionado = false);
                }
            }
        }
        #region SelectedMovimientoCalculadoraCommand
        private IMvxCommand _SelectedMovimientoCalculadoraCommand;
        public IMvxCommand SelectedMovimientoCalculadoraCommand
        {
            get
            {
                return _SelectedMovimientoCalculadoraCommand ?? (_SelectedMovimientoCalculadoraCommand = new MvxCommand<object>(async (selection) =>
                {
                    if (selection is MovimientoViewModel)
                    {
                        var item = selection as MovimientoViewModel;
                        await SelectedMovimientoCalculadoraExecute(item);
                    }
                }));
            }
        }

        /// <summary>
        /// Toggles one movement in the running total. In discreet mode it only shows a dialog
        /// telling the user to turn that mode off, and changes nothing. For example, with a total
        /// of 10.50, selecting a movement of -3.25 gives 7.25, and deselecting it returns the total
        /// to 10.50.
        /// </summary>
        private async Task SelectedMovimientoCalculadoraExecute(MovimientoViewModel mov)
        {
            try
            {
                if (OcultarInfoSensible)
                {
                    await NavigationServiceExtension.ShowConfirmationDialogAsync(_navigationService,
                                                "Pulsa el icono que desactiva el modo discreto para poder usar la calculadora",
                                                "Modo discreto activado",
                                                "OK", null,
                                                null,
                                                 ConfirmationButtonStyle.Azul, ConfirmationButtonStyle.Blanco, false, true, false, false, TextMensajeAligment.Left);
                    return;
                }
                mov.Seleccionado = !mov.Seleccionado;

                double cant;


                if (mov.Seleccionado)
                {
                    // The sum is rounded to 2 decimals on each toggle so floating-point drift does
                    // not build up. For example, 0.1 + 0.2 becomes 0.3. mov.Amount.Amount.Value
                    // throws if the amount is missing, and the error goes to HandleTalvotixError.
                    cant = CantidadCalCuladora + mov.Amount.Amount.Value;

                }
                else
                {
                    cant = CantidadCalCuladora - mov.Amount.Amount.Value;
                }
                CantidadCalCuladora = Math.Round(cant, 2);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        #endregion SelectedMovimientoCalculadoraCommand
        #region CantidadCalCuladora
        private double _CantidadCalCuladora;
        /// <summary>
        /// Each set also rebuilds the display string. ToString("N2") follows the current culture
        /// and commas are then replaced with dots; for example, 12.5 in a comma-decimal culture
        /// becomes "12,50", then "12.50", shown as "= 12.50 €".
        /// </summary>
        public double CantidadCalCuladora
        {
            get { return _CantidadCalCuladora; }
            set
            {
                SetProperty(ref _CantidadCalCuladora, value);
                CantidadCalculadoraStr = $"= {CantidadCalCuladora.ToString("N2").Replace(",", ".")} €";
            }
        }
        #endregion // CantidadCalCuladora
        #region CantidadCalculadoraStr

        private string _CantidadCalculadoraStr;
        public string CantidadCalculadoraStr
        {
            get { return _CantidadCalculadoraStr; }
            set { SetProperty(ref _CantidadCalculadoraStr, value); }
        }
        #endregion // CantidadCalculadoraStr
        #region CalculadoraCommand
        private IMvxAsyncCommand _calculadoraCommand;
        public IMvxAsyncCommand CalculadoraCommand
        {
            get
            {
                //<!-- BEGIN USER CODE CalculadoraCommand -->
                //<!-- END USER CODE CalculadoraCommand -->
                return _calculadoraCommand ?? (_calculadoraCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteCalculadoraCommand();
                        //<!-- BEGIN USER CODE CalculadoraCommand  -->
                        //<!-- END USER CODE CalculadoraCommand  -->
                    },
                    () =>
                    {
                        //<!-- BEGIN USER CODE CanExecuteCalculadoraCommand -->
                        return CanExecuteCalculadoraCommand();
                        //<!-- END USER CODE CanExecuteCalculadoraCommand -->
                    }));
            }
        }

        private async Task ExecuteCalculadoraCommand()
        {
            //BEGIN USER CODE ExecuteCalculadoraCommand
            try
            {
                // Opens the calculator welcome screen; its BoolViewModelResult is not read here.
                await _navigationService.Navigate<CalculadoraMovimientosWelcomeViewModel, BoolViewModelResult>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            //END USER CODE ExecuteCalculadoraCommand

            //BEGIN USER CODE
            //END USER CODE
        }
        private bool CanExecuteCalculadoraCommand()
        {
            //BEGIN USER CODE CanExecuteCalculadoraCommand
            return true;
            //END USER CODE CanExecuteCalculadoraCommand
        }
        #endregion // CalculadoraCommand
        #region CerrarCalculadoraCommand
        private IMvxAsyncCommand _cerrarCalculadoraCommand;
        public IMvxAsyncCommand CerrarCalculadoraCommand
        {
            get
            {
                //<!-- BEGIN USER CODE CerrarCalculadoraCommand -->
                //<!-- END USER CODE CerrarCalculadoraCommand -->
                return _cerrarCalculadoraCommand ?? (_cerrarCalculadoraCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteCerrarCalculadoraCommand();
                        //<!-- BEGIN USER CODE CerrarCalculadoraCommand  -->
                        //<!-- END USER CODE CerrarCalculadoraCommand  -->
                    },
                    () =>
                    {
                        //<!-- BEGIN USER CODE CanExecuteCerrarCalculadoraCommand -->
                        return CanExecuteCerrarCalculadoraCommand();
                        //<!-- END USER CODE CanExecuteCerrarCalculadoraCommand -->
                    }));
            }
        }

        /// <summary>
        /// Unmarks every movement, resets the total to 0 and flips CalculadoraVisible, so the same
        /// command both opens and closes the calculator panel.
        /// </summary>
        private async Task ExecuteCerrarCalculadoraCommand()
        {
            //BEGIN USER CODE ExecuteCerrarCalculadoraCommand
            try
            {
                Movimientos?.ForEach(ma => ma?.ForEach(m => m.Seleccionado = false));
                CantidadCalCuladora = 0;
                CalculadoraVisible = !CalculadoraVisible;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            //END USER CODE ExecuteCerrarCalculadoraCommand

            //BEGIN USER CODE
            //END USER CODE
        }
        private bool CanExecuteCerrarCalculadoraCommand()
        {
            //BEGIN USER CODE CanExecuteCerrarCalculadoraCommand
            return true;
            //END USER CODE CanExecuteCerrarCalculadoraCommand
        }
        #endregion // CerrarCalculadoraCommand

        #region CalculadoraVisible
        private bool _CalculadoraVisible;
        /// <summary>
        /// Each set re-evaluates the calculator and filter commands; both CanExecute methods
        /// currently return true.
        /// </summary>
        public bool CalculadoraVisible
        {
            get { return _CalculadoraVisible; }
            set
            {
                SetProperty(ref _CalculadoraVisible, value);
                ((IMvxCommand)CalculadoraCommand).RaiseCanExecuteChanged();
                ((IMvxCommand)OpenFiltersCommand).RaiseCanExecuteChanged();
            }
        }
        #endregion // CalculadoraVisible

        #region CopiarTextoCalculadoraCommand
        private IMvxAsyncCommand _copiarTextoCalculadoraCommand;
        public IMvxAsyncCommand CopiarTextoCalculadoraCommand
        {
            get
            {
                //<!-- BEGIN USER CODE CopiarTextoCalculadoraCommand -->
                //<!-- END USER CODE CopiarTextoCalculadoraCommand -->
                return _copiarTextoCalculadoraCommand ?? (_copiarTextoCalculadoraCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteCopiarTextoCalculadoraCommand();
                        //<!-- BEGIN USER CODE CopiarTextoCalculadoraCommand  -->
                        //<!-- END USER CODE CopiarTextoCalculadoraCommand  -->
                    },
                    () =>
                    {
                        //<!-- BEGIN USER CODE CanExecuteCopiarTextoCalculadoraCommand -->
                        return CanExecuteCopiarTextoCalculadoraCommand();
                        //<!-- END USER CODE CanExecuteCopiarTextoCalculadoraCommand -->
                    }));
            }
        }

        private async Task ExecuteCopiarTextoCalculadoraCommand()
        {
            //BEGIN USER CODE ExecuteCopiarTextoCalculadoraCommand
            try
            {
                // Copies only the number, formatted as in CantidadCalculadoraStr but without the
                // "= " prefix and the currency sign.
                await Microsoft.Maui.ApplicationModel.DataTransfer.Clipboard.Default.SetTextAsync($"{CantidadCalCuladora.ToString("N2").Replace(",", ".") ?? ""}");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            //END USER CODE ExecuteCopiarTextoCalculadoraCommand

            //BEGIN USER CODE
            //END USER CODE
        }
        private bool CanExecuteCopiarTextoCalculadoraCommand()
        {
            //BEGIN USER CODE CanExecuteCopiarTextoCalculadoraCommand
            return true;
            //END USER CODE CanExecuteCopiarTextoCalculadoraCommand
        }
        #endregion // CopiarTextoCalculadoraCommand
        #endregion

        #region DescargarDocumentosCommand
        private bool _descargarDocumentosVisible;
        /// <summary>
        /// Set in Initialize from the operating rule for downloading movement documents.
        /// </summary>
        public bool DescargarDocumentosVisible
        {
            get { return _descargarDocumentosVisible; }
            set { SetProperty(ref _descargarDocumentosVisible, value); }
        }

        private IMvxAsyncCommand _descargarDocumentosCommand;
        public IMvxAsyncCommand DescargarDocumentosCommand
        {
            get
            {
                //<!-- BEGIN USER CODE DescargarDocumentosCommand -->
                //<!-- END USER CODE DescargarDocumentosCommand -->
                return _descargarDocumentosCommand ?? (_descargarDocumentosCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteDescargarDocumentosCommand();
                        //<!-- BEGIN USER CODE DescargarDocumentosCommand  -->
                        //<!-- END USER CODE DescargarDocumentosCommand  -->
                    },
                    () =>
                    {
                        //<!-- BEGIN USER CODE CanExecuteDescargarDocumentosCommand -->
                        return CanExecuteDescargarDocumentosCommand();
                        //<!-- END USER CODE CanExecuteDescargarDocumentosCommand -->
                    }));
            }
        }

        /// <summary>
        /// Opens or closes the PDF and Excel choice menu; each export closes it again when it
        /// succeeds.
        /// </summary>
        private async Task ExecuteDescargarDocumentosCommand()
        {
            try
            {
                MenuDescargarDocumentosVisible = !MenuDescargarDocumentosVisible;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteDescargarDocumentosCommand()
        {
            return true;
        }

        /// <summary>
        /// Raised after an Excel file has been saved and Filepath set, so the view can share that
        /// file. The sender is this view model and the event args are null.
        /// </summary>
        public event EventHandler CompartirDocumentoExcelRequested;
        private string filepath;
        public string Filepath
        {
            get => filepath;
            set => SetProperty(ref filepath, value);
        }

        private bool _menuDescargarDocumentosVisible;
        public bool MenuDescargarDocumentosVisible
        {
            get { return _menuDescargarDocumentosVisible; }
            set { SetProperty(ref _menuDescargarDocumentosVisible, value); }
        }

        private IMvxAsyncCommand _seleccionarOpcionDescargarPdfCommand;
        public IMvxAsyncCommand SeleccionarOpcionDescargarPdfCommand
        {
            get
            {
                //<!-- BEGIN USER CODE SeleccionarOpcionDescargarPdfCommand -->
                //<!-- END USER CODE SeleccionarOpcionDescargarPdfCommand -->
                return _seleccionarOpcionDescargarPdfCommand ?? (_seleccionarOpcionDescargarPdfCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteSeleccionarOpcionDescargarPdfCommand();
                        //<!-- BEGIN USER CODE SeleccionarOpcionDescargarPdfCommand  -->
                        //<!-- END USER CODE SeleccionarOpcionDescargarPdfCommand  -->
                    },
                    () =>
                    {
                        //<!-- BEGIN USER CODE CanExecuteSeleccionarOpcionDescargarPdfCommand -->
                        return CanExecuteSeleccionarOpcionDescargarPdfCommand();
                        //<!-- END USER CODE CanExecuteSeleccionarOpcionDescargarPdfCommand -->
                    }));
            }
        }
        /// <summary>
        /// Builds the movements PDF request from the stored filter, so the document matches the
        /// filtered list. Amounts become decimals, an empty description is sent as null, and the
        /// concept key is parsed as an integer; a non-numeric key throws, and the error is handled.
        /// The PDF opens under a name prefixed with the current date as ddMMyyyy, and the menu
        /// closes only on success.
        /// </summary>
        private async Task ExecuteSeleccionarOpcionDescargarPdfCommand()
        {
            try
            {
                IsLoadingGeneral = true;
                MovimientosRequest filtros = _productsManager.GetMovimientosFiltro();
                ObtenerDocumentoListaMovimientosRequest request = new()
                {
                    TipoDocumento = TipoDocumento.Pdf,
                    CuentaCcc = SelectedAccount.Numero,
                    TipoMovimiento = MapTipoMovimiento(filtros.Tipo),
                    ImporteMin = filtros.ImporteMinimo != null ? Convert.ToDecimal(filtros.ImporteMinimo) : null,
                    ImporteMax = filtros.ImporteMaximo != null ? Convert.ToDecimal(filtros.ImporteMaximo) : null,
                    FechaInicio = filtros.FechaInicio != null ? filtros.FechaInicio.Value : null,
                    FechaFin = filtros.FechaFin != null ? filtros.FechaFin.Value : null,
                    DescripcionConcepto = !string.IsNullOrEmpty(filtros.Descripcion) ? filtros.Descripcion : null,
                    ConceptoId = filtros?.Concepto == null ? null : filtros?.Concepto != null ? int.Parse(filtros?.Concepto.Value.Key) : null,
                };

                ObtenerDocumentoListaMovimientosResponse fichero = await Mvx.IoCProvider.Resolve<ICuentasManager>().ObtenerDocumentoListaMovimientos(request);

                await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(fichero.Documento, DateTime.Now.ToString("ddMMyyyy") + "_" + fichero.NombreDocumento, fichero.NombreDocumento);
                MenuDescargarDocumentosVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsLoadingGeneral = false;
            }
        }
        private bool CanExecuteSeleccionarOpcionDescargarPdfCommand()
        {
            return true;
        }
        private TipoMovimientoDocumentoCuenta MapTipoMovimiento(TipoMovimiento? tipo)
        {
            if (tipo.HasValue)
            {
                switch (tipo)
                {
                    case TipoMovimiento.ABONO:
                        return TipoMovimientoDocumentoCuenta.Abono;
                    case TipoMovimiento.CARGO:
                        return TipoMovimientoDocumentoCuenta.Cargo;
                    default:
                        return TipoMovimientoDocumentoCuenta.Todos;
                }
            }
            return TipoMovimientoDocumentoCuenta.Todos;
        }

        private IMvxAsyncCommand _seleccionarOpcionDescargarExcelCommand;
        public IMvxAsyncCommand SeleccionarOpcionDescargarExcelCommand
        {
            get
            {
                //<!-- BEGIN USER CODE SeleccionarOpcionDescargarExcelCommand -->
                //<!-- END USER CODE SeleccionarOpcionDescargarExcelCommand -->
                return _seleccionarOpcionDescargarExcelCommand ?? (_seleccionarOpcionDescargarExcelCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteSeleccionarOpcionDescargarExcelCommand();
                        //<!-- BEGIN USER CODE SeleccionarOpcionDescargarExcelCommand  -->
                        //<!-- END USER CODE SeleccionarOpcionDescargarExcelCommand  -->
                    },
                    () =>
                    {
                        //<!-- BEGIN USER CODE CanExecuteSeleccionarOpcionDescargarExcelCommand -->
                        return CanExecuteSeleccionarOpcionDescargarExcelCommand();
                        //<!-- END USER CODE CanExecuteSeleccionarOpcionDescargarExcelCommand -->
                    }));
            }
        }

        /// <summary>
        /// Same request as the PDF export but with TipoDocumento.Excel. The returned bytes are
        /// saved to a file, Filepath is set to the saved path, and CompartirDocumentoExcelRequested
        /// is raised for the view; the menu closes only when all of that succeeds.
        /// </summary>
        private async Task ExecuteSeleccionarOpcionDescargarExcelCommand()
        {
            try
            {
                IsLoadingGeneral = true;
                MovimientosRequest filtros = _productsManager.GetMovimientosFiltro();
                ObtenerDocumentoListaMovimientosRequest request = new()
                {
                    TipoDocumento = TipoDocumento.Excel,
                    CuentaCcc = SelectedAccount.Numero,
                    TipoMovimiento = MapTipoMovimiento(filtros.Tipo),
                    ImporteMin = filtros.ImporteMinimo != null ? Convert.ToDecimal(filtros.ImporteMinimo) : null,
                    ImporteMax = filtros.ImporteMaximo != null ? Convert.ToDecimal(filtros.ImporteMaximo) : null,
                    FechaInicio = filtros.FechaInicio != null ? filtros.FechaInicio.Value : null,
                    FechaFin = filtros.FechaFin != null ? filtros.FechaFin.Value : null,
                    DescripcionConcepto = !string.IsNullOrEmpty(filtros.Descripcion) ? filtros.Descripcion : null,
                    ConceptoId = filtros?.Concepto == null ? null : filtros?.Concepto != null ? int.Parse(filtros?.Concepto.Value.Key) : null,
                };

                ObtenerDocumentoListaMovimientosResponse fichero = await Mvx.IoCProvider.Resolve<ICuentasManager>().ObtenerDocumentoListaMovimientos(request);

                Filepath = await Mvx.IoCProvider.Resolve<IDocumentManager>().SaveFileFromByteArray(fichero.Documento, fichero.NombreDocumento);

                CompartirDocumentoExcelRequested?.Invoke(this, null);
                MenuDescargarDocumentosVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsLoadingGeneral = false;
            }
        }
        private bool CanExecuteSeleccionarOpcionDescargarExcelCommand()
        {
            return true;
        }
        #endregion

        #region ActivarModoDiscretoCommand
        private IMvxCommand _activarModoDiscretoCommand;
        public IMvxCommand ActivarModoDiscretoCommand
        {
            get
            {
                //<!-- BEGIN USER CODE ActivarModoDiscretoCommand -->
                //<!-- END USER CODE ActivarModoDiscretoCommand -->
                return _activarModoDiscretoCommand ?? (_activarModoDiscretoCommand = new MvxCommand(
                    () =>
                    {
                        ExecuteActivarModoDiscretoCommand();
                        //<!-- BEGIN USER CODE ActivarModoDiscretoCommand  -->
                        //<!-- END USER CODE ActivarModoDiscretoCommand  -->
                    },
                    () =>
                    {
                        //<!-- BEGIN USER CODE CanExecuteActivarModoDiscretoCommand -->
                        return CanExecuteActivarModoDiscretoCommand();
                        //<!-- END USER CODE CanExecuteActivarModoDiscretoCommand -->
                    }));
            }
        }
        /// <summary>
        /// Flips discreet mode, stores it in App.OcultarInfoSensibleGeneral so other screens read
        /// the same value when they appear, and pushes it to every displayed amount.
        /// </summary>
        private void ExecuteActivarModoDiscretoCommand()
        {
            //<!-- BEGIN USER CODE ExecuteActivarModoDiscretoCommand -->
            OcultarInfoSensible = !OcultarInfoSensible;
            App.OcultarInfoSensibleGeneral = OcultarInfoSensible;
            ActualizarModoDiscreto();
            //<!-- END USER CODE ExecuteActivarModoDiscretoCommand -->
        }

        /// <summary>
        /// Enabled only while the profile allows discreet mode; the ModoDiscretoVisible setter
        /// re-evaluates this command.
        /// </summary>
        private bool CanExecuteActivarModoDiscretoCommand()
        {
            //<!-- BEGIN USER CODE CanExecuteActivarModoDiscretoCommand -->
            return ModoDiscretoVisible;
            //<!-- END USER CODE CanExecuteActivarModoDiscretoCommand -->
        }

        #endregion  // ActivarModoDiscretoCommand

        /// <summary>
        /// Cambia la etiqueta a mostrar por la etiqueta modo discreto en esta vista.
        /// </summary>
        private void ActualizarModoDiscreto()
        {
            // Select is used only for its side effect, and ToList forces it to run. Every account
            // card takes the current flag; unlike LoadCuentas, the profile setting is not checked
            // here.
            Cuentas?.Select(c => { c.ImporteDiscretoVisible = OcultarInfoSensible; return c; }).ToList();
            // For each group the inner lambda sets the flag on every movement and ToList makes it
            // run; the values it returns are discarded.
            Movimientos?.Select(mg => { mg.Select(m => { m.ImporteDiscretoVisible = OcultarInfoSensible; return mg; }).ToList(); return mg; }).ToList();
        }

        #region ModoDiscretoVisible
        private bool _modoDiscretoVisible;
        public bool ModoDiscretoVisible
        {
            get { return _modoDiscretoVisible; }
            set
            {
                SetProperty(ref _modoDiscretoVisible, value);
                ActivarModoDiscretoCommand.RaiseCanExecuteChanged();
            }
        }

        #endregion // ModoDiscretoVisible


        /// <summary>
        /// Returns the account behind the current display item. ElementAt throws when Cuentas has
        /// no item at AccountSelectedIndex, so callers need a loaded list and a valid index.
        /// </summary>
        public CuentaManagerModel GetCurrentSelectedProductoCuentaViewModel()
        {
            return Cuentas.ToList().ElementAt(AccountSelectedIndex).ProductoFavorito;
        }

        public string GetSerializedCurrentSelectedProductoViewModel()
        {
            return JsonConvert.SerializeObject(GetCurrentSelectedProductoCuentaViewModel());
        }

        /// <summary>
        /// Opens the detail screen for the current account without awaiting it and without the
        /// ButtonEnabled guard used by ExecuteNavigateToSelectedCuenta.
        /// </summary>
        public void NavigateToSelectedProductoViewModel()
        {
            CuentaManagerModel prod = GetCurrentSelectedProductoCuentaViewModel();
            _navigationService.Navigate<CuentaDetailViewModel, CuentaDetailViewModelArgs>(new CuentaDetailViewModelArgs() { ProductoId = prod.Numero });
        }

        #region RefrescarProductosCommand
        /// <summary>
        /// Activa la auto sincronización para esta view
        /// </summary>
        private IMvxAsyncCommand _refrescarProductosCommand;
        public IMvxAsyncCommand RefrescarProductosCommand
        {
            get
            {
                //<!-- BEGIN USER CODE RefrescarProductosCommand -->
                //<!-- END USER CODE RefrescarProductosCommand -->
                return _refrescarProductosCommand ?? (_refrescarProductosCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteRefrescarProductosCommand();
                        //<!-- BEGIN USER CODE RefrescarProductosCommand  -->
                        //<!-- END USER CODE RefrescarProductosCommand  -->
                    },
                    () =>
                    {
                        //<!-- BEGIN USER CODE CanExecuteRefrescarProductosCommand -->
                        return CanExecuteRefrescarProductosCommand();
                        //<!-- END USER CODE CanExecuteRefrescarProductosCommand -->
                    }));
            }
        }

        /// <summary>
        /// Forces fresh account and movement data. It clears the cached account file and every
        /// account's movements file, starts the refresh timer, reloads the accounts and reselects
        /// the account that was selected before. SelectedCuentaChangedExecute is called directly
        /// rather than through its command, because that command's CanExecute rejects the item
        /// already at the current index.
        /// </summary>
        private async Task ExecuteRefrescarProductosCommand()
        {
            try
            {
                IsLoadingGeneral = true;
                ICacheService cacheService = Mvx.IoCProvider.Resolve<ICacheService>();
                await cacheService.ClearPrivateData("cuentas.txt");
                foreach (var cuentaCache in CuentasJaltatix)
                {
                    // Uses the same "*" to "_" file naming as RefreshCommandExecute, for each
                    // account in the full list, including accounts that are not displayed.
                    await cacheService.ClearPrivateData($"movimientos_{cuentaCache.Numero.Replace("*", "_")}.txt");
                }
                // The timer starts before the reload, so the button stays disabled even when the
                // reload fails.
                IniciarTimerRefrescarProductos();
                // Read before the index is reset, so it still names the account the user had
                // selected.
                var numCuentaSeleccionadaTemp = SelectedAccount.Numero;
                // Set to 0 before LoadCuentas so the index is never past the end of a list that
                // shrinks on reload.
                AccountSelectedIndex = 0;
                await LoadCuentas();
                // Reselects the account that was selected before the reload, matched by Numero. If
                // it no longer exists, FirstOrDefault gives null, and SelectedCuentaChangedExecute
                // dereferences pro.Numero inside its try, so the error goes to
                // HandleTalvotixError.
                await SelectedCuentaChangedExecute(Cuentas.Where(c => c.Numero == numCuentaSeleccionadaTemp).FirstOrDefault());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsLoadingGeneral = false;
            }
        }

        private bool CanExecuteRefrescarProductosCommand()
        {
            // Follows RefrescarProductosEnabled, whose setter re-evaluates this command.
            return RefrescarProductosEnabled;
        }
        #endregion

        /// <summary>
        /// Inicia el timer para activar el boton de refrescar
        /// </summary>
        private void IniciarTimerRefrescarProductos()
        {
            // Starts the shared timer and disables the refresh button until OnTimedEvent enables
            // it again.
            Mvx.IoCProvider.Resolve<ICacheRefreshTimerService>().StartTimerRefrescarProductosCuentas();
            RefrescarProductosEnabled = false;
        }

        /// <summary>
        /// Método que salta al finalizar el timer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTimedEvent(Object sender, ElapsedEventArgs e)
        {
            // Runs when the shared timer elapses and enables the refresh button again through the
            // property setter, which also re-evaluates the command.
            RefrescarProductosEnabled = true;
        }

        /// <summary>
        /// Starts true, so the button is available until ActualizarRefreshTimer finds the shared
        /// timer running.
        /// </summary>
        bool _RefrescarProductosEnabled = true;
        public bool RefrescarProductosEnabled
        {
            get { return _RefrescarProductosEnabled; }
            set
            {
                SetProperty(ref _RefrescarProductosEnabled, value);
                ((IMvxCommand)RefrescarProductosCommand).RaiseCanExecuteChanged();
            }
        }

        //<!-- BEGIN USER EXTRA CODE -->

        public override Dictionary<string, string> GenerarDataLayer()
        {
            // Returns null; this view sends its analytics through the TrackState calls in the two
            // Registrar methods.
            return null;
        }

        /// <summary>
        /// Records the first step of the withholdings process for the current account. The product
        /// code is the displayed item's Numero, and the event and transaction id come from _flat;
        /// each of these is null when its source is missing.
        /// </summary>
        private void RegistrarSeleccionDeCuenta()
        {
            var dataLayer = new DataLayerBuilder()
                  .WithSubsections("cuentas", "retenciones", "1 seleccion cuenta", "", "", "")
                  .WithProductType("cuentas")
                  .WithProductCode(Cuentas?.ElementAtOrDefault(AccountSelectedIndex)?.Numero)
                  .WithProcessType("operativa cliente")
                  .WithProductName("retenciones")
                  .WithProcessName("retenciones")
                  .WithProcessStatus("iniciado")
                  .WithProcessStep("1")
                  .WithEvent(1, _flat?.TransactionId)
                  .WithProcessOrigin(_flat?.ProcessOrigin)
                  .WithTransactionID(_flat?.TransactionId)
                  .Build();

            TrackState(dataLayer);
        }

        /// <summary>
        /// Sent at the end of each LoadMovimientos that was not stale, with the selected account's
        /// alias as product name and an empty product code.
        /// </summary>
        private void RegistrarDetalleMovimientosFlat()
        {
            var dataLayer = new DataLayerBuilder().WithSubsections("cuentas", "detalle movimientos", "", "", "", "")
                                                  .WithProductName(SelectedAccount?.Alias)
                                                  .WithProductType("cuentas")
                                                  .WithProductCode("")
                                                  .Build();


            TrackState(dataLayer);
        }

        //<!-- END USER EXTRA CODE -->
    }
}

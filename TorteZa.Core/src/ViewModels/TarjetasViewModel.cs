/*
 * Drives a bank card screen that lists the user's cards, shows the selected card's movements and
 * offers card operations. Initialize loads the cards, filtered to blocked-only or non-blocked
 * ones, and picks one from the input parameter or the first card. It then loads that card's first
 * page of movements grouped by day, the credit amount due and the operations menu. The shared
 * fields _filtroItem and _pagina drive every movement request, and changing card, applying or
 * removing a filter, or refreshing resets them first. A calculator sums the amounts of tapped
 * movements, and a shared timer controls when a full card refresh is allowed.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Session;
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.Tarjetas;
using TorteZa.Core.ViewModels.Tarjetas.AltaTarjetaConModeloReemplazar;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using MvvmCross;
using MvvmCross.Commands;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using TipoTarjeta = TorteZa.Core.Models.TipoTarjeta;
using MovimientoTarjeta = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.MovimientoTarjeta;

namespace TorteZa.Core.ViewModels
{
    public class TarjetasViewModel : BaseOperativesViewModel<TarjetasViewModelArgs>, IProductoListViewModel, IOperativaTarjetaViewModel
    {
        /// <summary>
        /// Only checked when a movement is opened: if it is non-null at that point,
        /// _reloadMovements is set to true.
        /// </summary>
        private MovimientosTarjetaRequest? filtros;

        private bool _reloadMovements;

        private readonly IProductsManager _productsManager;
        private readonly ITarjetaManager _tarjetaManager;

        /// <summary>
        /// Set once from the input parameter in Initialize. When true, the screen lists only cards
        /// whose simplified situation is blocked, shows no operations and uses the blocked-cards
        /// title and empty message.
        /// </summary>
        private bool _showBloqueadas;

        /// <summary>
        /// Analytics properties passed on to the next screen. Each of the Flat methods below
        /// replaces it with a new instance before navigating, and some navigations pass whatever
        /// instance was set last.
        /// </summary>
        private PropiedadesFlat _flat;

        /// <summary>
        /// Current filter state passed to and returned from the filters screen. Null means no
        /// filter is applied, so LoadMovimientosPorTarjeta then sends no dates, amounts or flags.
        /// </summary>
        private TarjetasFiltrosItemViewModel? _filtroItem;

        public TarjetasViewModel(IProductsManager productsManager, ITarjetaManager tarjetaManager)
        {
            // Stays true until the finally block of Initialize, and while it is true
            // ExecuteSelectedCardChangedCommand returns at once. This keeps selection events
            // raised while the carousel is first populated from starting a second load.
            _isFirstLoad = true;
            _productsManager = productsManager;
            _tarjetaManager = tarjetaManager;
        }

        public override void Prepare(TarjetasViewModelArgs parameter)
        {
            base.Prepare(parameter);
        }

        private bool _isLoadingGeneral;
        public bool IsLoadingGeneral
        {
            get => _isLoadingGeneral;
            set => SetProperty(ref _isLoadingGeneral, value);
        }

        private bool _isBusyMovimientos;
        public bool IsBusyMovimientos
        {
            get => _isBusyMovimientos;
            set => SetProperty(ref _isBusyMovimientos, value);
        }

        private IEnumerable<ModuloHomeProductoFavoritoTarjetaViewModel>? _tarjetas;
        public IEnumerable<ModuloHomeProductoFavoritoTarjetaViewModel>? Tarjetas
        {
            get => _tarjetas;
            set => SetProperty(ref _tarjetas, value);
        }

        private bool _noData;
        public bool NoData
        {
            get => _noData;
            set => SetProperty(ref _noData, value);
        }

        private ObservableCollection<MovimientosTarjetasAgrupados> _Movimientos;
        // movimientos
        public ObservableCollection<MovimientosTarjetasAgrupados> Movimientos
        {
            get => _Movimientos;
            set
            {
                // Setting the collection also re-queries the filters button, so the view refreshes
                // its enabled state whenever the movements are replaced.
                SetProperty(ref _Movimientos, value);
                OpenFiltersCommand.RaiseCanExecuteChanged();
            }
        }

        private bool _IsFilterVisible;
        public bool IsFilterVisible
        {
            get => _IsFilterVisible;
            set => SetProperty(ref _IsFilterVisible, value);
        }

        private int _cardSelectedIndex;
        public int CardSelectedIndex
        {
            get => _cardSelectedIndex;
            set
            {
                // SelectedCard is computed from this index, so it is raised here by name after
                // every change.
                SetProperty(ref _cardSelectedIndex, value);
                RaisePropertyChanged("SelectedCard");
            }
        }

        /// <summary>
        /// ElementAtOrDefault yields null when Tarjetas is null or the index is out of range. For
        /// example, an index of -1 or 3 with three cards gives a null SelectedCard.
        /// </summary>
        public TarjetaManagerModel? SelectedCard => Tarjetas?.ElementAtOrDefault(CardSelectedIndex)?.ProductoFavorito;

        private string _TextTotalToPay;
        public string TextTotalToPay
        {
            get => _TextTotalToPay;
            set => SetProperty(ref _TextTotalToPay, value);
        }

        private TipoTarjeta _TipoTarjetaSelected;
        public TipoTarjeta TipoTarjetaSelected
        {
            get => _TipoTarjetaSelected;
            set
            {
                SetProperty(ref _TipoTarjetaSelected, value);
                // IsTarjetaSelectedCredito is computed from the backing field and so must be
                // raised each time the type changes.
                RaisePropertyChanged(() => IsTarjetaSelectedCredito);
            }
        }

        public bool IsTarjetaSelectedCredito => _TipoTarjetaSelected == TipoTarjeta.Credito;


        // comandos
        private IMvxAsyncCommand<ModuloHomeProductoFavoritoTarjetaViewModel>? _selectedCardChangedCommand;
        public IMvxAsyncCommand<ModuloHomeProductoFavoritoTarjetaViewModel> SelectedCardChangedCommand
        {
            // The last argument lets executions overlap, so a fast second swipe can start before
            // the first load ends. ExecuteSelectedCardChangedCommand tracks the latest card so
            // that only the latest call clears IsBusy.
            get => _selectedCardChangedCommand ?? (_selectedCardChangedCommand = new MvxAsyncCommand<ModuloHomeProductoFavoritoTarjetaViewModel>(
                async pro => { await ExecuteSelectedCardChangedCommand(pro); },
                pro => CanExecuteSelectedCardChangedCommand(pro), true));
        }

        private bool CanExecuteSelectedCardChangedCommand(ModuloHomeProductoFavoritoTarjetaViewModel pro)
        {
            // Refuses a null card and the card already at CardSelectedIndex. Reference equality is
            // used, so a new instance with the same number after LoadTarjetas still counts as a
            // change.
            return pro != null && !(pro == Tarjetas!.ElementAt(CardSelectedIndex));
        }

        /// <summary>
        /// Number of the most recently requested card. The finally block compares it with its own
        /// card so that an earlier call finishing late does not hide the busy indicator of a newer
        /// one.
        /// </summary>
        private string tarjetaseleccionadaActual;

        private async Task ExecuteSelectedCardChangedCommand(ModuloHomeProductoFavoritoTarjetaViewModel pro)
        {
            try
            {
                // Returns early during the first load, when Initialize selects the card itself,
                // and when the carousel passes no item.
                if (pro == null || _isFirstLoad)
                {
                    return;
                }

                IsBusy = true;

                tarjetaseleccionadaActual = pro.Numero;

                // Filters, page, info text, movements and calculator all belong to the previous
                // card, so they are cleared before the new card's data is requested.
                FiltrosAplicados = null;

                _filtroItem = null;

                _pagina = 0;

                Info = string.Empty;

                Movimientos = null;

                ResetCalculadora();

                NoData = false;

                // Finds the position of the tapped item in the current list with Equals.
                // SelectedCard is then read from this index.
                CardSelectedIndex = Tarjetas!.ToList().FindIndex(x => x.Equals(pro));

                TipoTarjetaSelected = SelectedCard.Tipo;

                // Operations and movements are independent requests, so both are started and
                // awaited together. A failure in either one reaches the general handler below.
                var loadoperations = LoadOperacionesAsync();

                var loadmovements = LoadMovements();

                await Task.WhenAll(new List<Task>() { loadoperations, loadmovements });
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                // Clears the busy state only if no newer card was requested meanwhile. For
                // example, if card A is tapped and then card B, A's finally leaves IsBusy on
                // because tarjetaseleccionadaActual now holds B.
                if (pro != null && tarjetaseleccionadaActual == pro.Numero)
                    IsBusy = false;
            }
        }

        /// <summary>
        /// Método que sirve para configurar el viewmodel abstracto
        /// </summary>
        private void ConfiguraTipoTarjetaSeleccionada()
        {
            // Sets the selected card's type, or NINGUNO when nothing is selected, so
            // IsTarjetaSelectedCredito matches the current card.
            if (SelectedCard != null)
            {
                TipoTarjetaSelected = SelectedCard.Tipo;
            }
            else
            {
                TipoTarjetaSelected = TipoTarjeta.NINGUNO;
            }
        }

        private async Task LoadTarjetas()
        {
            // Gets the manager from the IoC container rather than using the injected field, then
            // builds one carousel item per card that passes the filters below.
            var mis_tarjetas = await Mvx.IoCProvider.Resolve<ITarjetaManager>().GetMisTarjetas(true);

            List<ModuloHomeProductoFavoritoTarjetaViewModel> modulosTarjetas = new();
            foreach (var tarjeta in mis_tarjetas)
            {
                // Cards that are not consultable are skipped in both modes.
                if (tarjeta.EsConsultable)
                {
                    // Together with the two checks inside, this keeps only cards whose uppercased
                    // simplified situation is "BLOQUEADA" when _showBloqueadas is true, and every
                    // other card, including one with no situation, when it is false.
                    if (_showBloqueadas || (tarjeta.InformacionGeneral?.SituacionSimplificada?.ToUpper() != "BLOQUEADA"))
                    {
                        if (!_showBloqueadas && tarjeta.InformacionGeneral?.SituacionSimplificada?.ToUpper() == "BLOQUEADA")
                            continue;
                        if (_showBloqueadas && tarjeta.InformacionGeneral?.SituacionSimplificada?.ToUpper() != "BLOQUEADA")
                            continue;

                        // A card is pending when its situation, in lower case, is not "activa",
                        // and only if the manager also reports that the pending-activation state
                        // should be shown for that number. The result drives the pending tag.
                        tarjeta.IsTarjetaPendiente = tarjeta.InformacionGeneral.Situacion.ToLower() != "activa";
                        // The plastic image is requested one card at a time, awaited inside the
                        // loop, so a screen with many cards makes that many calls in sequence
                        // before the list appears.
                        var plasticoTarjeta = await _tarjetaManager.GetPlasticoTarjeta(tarjeta.Numero);
                        tarjeta.IsTarjetaPendiente &= _tarjetaManager.DebeMostrarTarjetaPendienteDeActivar(tarjeta.Numero);
                        tarjeta.MostrarTagTarjetaPendiente = tarjeta.IsTarjetaPendiente;

                        // Amounts are converted to double and labeled with the euro sign. Credit
                        // items and prepaid-balance visibility come from the card's flags, and
                        // both card commands open the card detail.
                        modulosTarjetas.Add(new ModuloHomeProductoFavoritoTarjetaViewModel()
                        {
                            Nombre = tarjeta.Alias,
                            Numero = tarjeta.Numero,
                            NumeroTarjeta = tarjeta.Numero,
                            ProductoFavorito = tarjeta,
                            Saldo = new AmountViewModel(Convert.ToDouble(tarjeta.Saldo), "€"),
                            Disponible = new AmountViewModel(Convert.ToDouble(tarjeta.Disponible), "€"),
                            EsTarjetaCredito = tarjeta != null && tarjeta.IsCreditCard,
                            Limite = new AmountViewModel(Convert.ToDouble(tarjeta.Limite), "€"),
                            Gastado = new AmountViewModel(Convert.ToDouble(tarjeta.Gastado), "€"),
                            SaldoVisible = tarjeta != null && tarjeta.IsPrepaidCard,
                            TarjetaSeleccionadaCommand = NavigateToSelectedTarjetaCommand,
                            VerDetalleProductoCommand = NavigateToSelectedTarjetaCommand,
                            Plastico = plasticoTarjeta.Plastico.Imagen,
                            ImporteDiscreto = tarjeta.ImporteDiscreto
                        });
                    }
                }
            }

            // Assigning the whole list at the end raises a single change notification for the
            // carousel.
            Tarjetas = modulosTarjetas;
        }

        /// <summary>
        /// Picks the card asked for in the input parameter and returns true if one was chosen. With
        /// NumeroProducto "B" and cards A, B, C it selects index 1. With an unknown number and a
        /// non-empty list it falls back to index 0. With no number given it returns false and
        /// leaves the index unchanged.
        /// </summary>
        private bool TrySeleccionarTarjetaOrDefault()
        {
            bool tarjetaEncontrada = false;
            
            if (!string.IsNullOrEmpty(InputParameter?.NumeroProducto) && Tarjetas != null)
            {
                // Compares the requested number with each card number under the current culture's
                // rules.
                var selectedIndex = Tarjetas.ToList().FindIndex(t => string.Equals(InputParameter?.NumeroProducto, t.ProductoFavorito.Numero,
                StringComparison.CurrentCulture));

                if (selectedIndex >= 0)
                {
                    tarjetaEncontrada = true;
                    CardSelectedIndex = selectedIndex;
                }
                else if (Tarjetas.Any())
                {
                    tarjetaEncontrada = true;
                    CardSelectedIndex = 0;
                }
            }

            return tarjetaEncontrada;
        }

        private async Task LoadMovements()
        {
            try
            {
                // Clears the due-amount text and hides the filters bar while loading. The bar is
                // shown again only if movements are found.
                Info = string.Empty;
                IsFilterVisible = false;
                if (SelectedCard != null)
                {
                    Info = string.Empty;

                    try
                    {
                        if (Tarjetas != null && Tarjetas.Any())
                        {
                            // The card item is marked as switched off when ATM and merchant
                            // operation are both at NingunEntorno and internet operation is
                            // Activado. Only the item whose number matches the selected card is
                            // updated.
                            var ativado = SelectedCard.InformacionGeneral.OperatoriaCajero == EnumOperatoriaCajeroServiceResponse.NingunEntorno
                                && SelectedCard.InformacionGeneral.OperatoriaComercio == EnumOperatoriaComercioServiceResponse.NingunEntorno
                                && SelectedCard.InformacionGeneral.OperatoriaInternet == EnumOperatoriaInternetServiceResponse.Activado;
                            foreach (var item in Tarjetas)
                            {
                                if (item.NumeroTarjeta == SelectedCard.Numero)
                                {
                                    item.TarjetaApagada = ativado;
                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }

                    IsFilterVisible = false;

                    if (SelectedCard != null)
                    {
                        TarjetaManagerModel prod = SelectedCard;

                        NoDataStr = GetLocalizedText("NoData");

                        // Loads one page using the current _filtroItem and _pagina, replaces the
                        // grouped list, then asks for the credit amount due. That last step only
                        // makes a call for credit cards.
                        var responses = await LoadMovimientosPorTarjeta();

                        AgruparMovimientosPorTarjeta(responses);

                        await GetDatosExtracto(prod);

                    }
                }
                else
                {
                    Movimientos = null;
                    NoDataStr = GetLocalizedText("NoData");
                }

                // Empty or missing movements show the localized no-data text and keep the filters
                // bar hidden. Otherwise the text is cleared and the bar is shown.
                NoData = (Movimientos == null || !Movimientos.Any());
                if (NoData)
                {
                    NoDataStr = GetLocalizedText("NoData");//"No hay operaciones de la tarjeta"
                }
                else
                {
                    NoDataStr = string.Empty;
                    IsFilterVisible = true;
                }

                // Records the movements-detail page view with the selected card's alias, which may
                // be null.
                TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("tarjetas", "detalle movimientos", "", "", "", "")
                .WithProductName(SelectedCard?.Alias)
                .WithProductType("tarjetas")
                .WithProductCode("")
                .Build());
            }
            catch (OperationCanceledException)
            {
            }
        }

        private async Task LoadOperacionesAsync()
        {
            // In blocked-cards mode no operations are shown. Otherwise the menu is fetched only
            // for operable cards, passing whether the card allows blocking.
            if (!_showBloqueadas)
            {
                if (SelectedCard.EsOperable)
                    Operations = await _productsManager.GetTarjetaOperations(SelectedCard, SelectedCard.InformacionGeneral.PermiteBloquear);
                else
                    Operations = null;
            }
            else
            {
                IsFilterVisible = false;
                Operations = null;
            }
        }

        /// <summary>
        /// Maps an operations menu entry to its screen by its exact title text. It returns true
        /// when the tap was handled here, and false for any other title so the caller can handle
        /// it.
        /// </summary>
        public override bool HandleOperationItemClicked(Enlace item)
        {
            switch (item.Titulo)
            {
                case "Anular tarjeta":
                    NavigateToBloquearTarjeta();
                    return true;
                case "Consultar PIN":
                    // Records the analytics start before building the arguments, because that call
                    // replaces _flat and the new instance is what gets passed on.
                    RegistrarConsultarPinTarjeta(SelectedCard.Alias);
                    ConsultarPinDetalleViewModelArgs args = new ConsultarPinDetalleViewModelArgs
                    {
                        Tarjeta = new TarjetasItemViewModel
                        {
                            Nombre = SelectedCard.Alias,
                            Numero = SelectedCard.Numero,
                            Saldo = new AmountViewModel(Convert.ToDouble(SelectedCard.Saldo), "€"),
                            Seleccionada = true
                        },
                        Flat = _flat
                    };
                    _navigationService.Navigate<ConsultarPinDetalleViewModel, ConsultarPinDetalleViewModelArgs>(args, null);
                    return true;
                case "Traspaso desde tarjeta":
                    TraspasosTarjetasDesdeTarjetaViewModelArgs traspasosTarjetasDesdeTarjetaViewModelArgs = new TraspasosTarjetasDesdeTarjetaViewModelArgs()
                    {
                        NumeroTarjetaSeleccionada = SelectedCard.Pan,
                        Flat = new PropiedadesFlat() { ProcessOrigin = "menu operativas" }
                    };
                    _navigationService.Navigate<TraspasosTarjetasDesdeTarjetaViewModel, TraspasosTarjetasDesdeTarjetaViewModelArgs>(traspasosTarjetasDesdeTarjetaViewModelArgs, null);
                    return true;
                case "Traspaso a tarjeta":
                    TraspasosTarjetasDesdeCuentaViewModelArgs traspasosTarjetasDesdeCuentaViewModelArgs = new TraspasosTarjetasDesdeCuentaViewModelArgs()
                    {
                        NumeroTarjetaSeleccionada = SelectedCard.Pan,
                        Flat = new PropiedadesFlat() { ProcessOrigin = "menu operativas" }
                    };
                    _navigationService.Navigate<TraspasosTarjetasDesdeCuentaViewModel, TraspasosTarjetasDesdeCuentaViewModelArgs>(traspasosTarjetasDesdeCuentaViewModelArgs, null);
                    return true;
                case "Activar tarjeta":
                    // The confirmation dialog is awaited on a background task, so the method
                    // returns true at once. Accepting records the analytics start and opens CVV
                    // activation. Declining reloads the operations menu.
                    Task.Run(async () =>
                    {
                        if (await _navigationService.ShowConfirmationDialogAsync(GetLocalizedText("MensajeActivacionTarjeta"), GetLocalizedText("ActivacionTarjeta"),
                        GetLocalizedSharedText("SI"), GetLocalizedSharedText("NO"), null, ConfirmationButtonStyle.Azul, ConfirmationButtonStyle.Blanco, false, false, false, false,
                        TextMensajeAligment.Left))
                        {
                            ActivarTarjetaInicioFlat();
                            ActivarTarjetaCVVViewModelArgs activarTarjetaCVVViewModelArgs = new ActivarTarjetaCVVViewModelArgs
                            {
                                TarjetaProduct = SelectedCard,
                                Flat = _flat
                            };
                            await _navigationService.Navigate<ActivarTarjetaCVVViewModel, ActivarTarjetaCVVViewModelArgs>(activarTarjetaCVVViewModelArgs, null);
                        }
                        else
                        {
                            LoadOperacionesAsync();
                        }
                    });
                    return true;
                case "Apagar/Encender tarjeta":
                    // Replaces _flat before the arguments are built so the switch-off screen gets
                    // the analytics properties for this flow.
                    ModificarOperativasTarjetaFlat();
                    ApagarEncenderTarjetaViewModelArgs apagarEncenderTarjetaViewModelArgs = new ApagarEncenderTarjetaViewModelArgs
                    {
                        NumeroTarjeta = SelectedCard.Numero,
                        Flat = _flat
                    };
                    _navigationService.Navigate<ApagarEncenderTarjetaViewModel, ApagarEncenderTarjetaViewModelArgs>(apagarEncenderTarjetaViewModelArgs, null);
                    return true;
                case "Modalidad pago":
                    CambioModalidadTarjetaWelcomeViewModelArgs cambioModalidadTarjetaWelcomeViewModelArgs = new CambioModalidadTarjetaWelcomeViewModelArgs()
                    {
                        Flat = new PropiedadesFlat() { ProcessOrigin = "menu operativas" },
                        TarjetaSeleccionada = SelectedCard.Pan
                    };
                    _navigationService.Navigate<CambioModalidadTarjetaWelcomeViewModel, CambioModalidadTarjetaWelcomeViewModelArgs>(cambioModalidadTarjetaWelcomeViewModelArgs, null);
                    return true;
                case "Consultar datos":
                    // Passes the card's full general information and the _flat from the last flow
                    // that set one.
                    ConsultarDatosDetalleViewModelArgs consultarDatosDetalleViewModelArgs = new ConsultarDatosDetalleViewModelArgs
                    {
                        Tarjeta = new TarjetasItemViewModel
                        {
                            Nombre = SelectedCard.Alias,
                            Numero = SelectedCard.Numero,
                            Saldo = new AmountViewModel(Convert.ToDouble(SelectedCard.Saldo), "€"),
                            InformacionGeneral = SelectedCard.InformacionGeneral,
                            Seleccionada = true
                        },
                        Flat = _flat
                    };
                    _navigationService.Navigate<ConsultarDatosDetalleViewModel, ConsultarDatosDetalleViewModelArgs>(consultarDatosDetalleViewModelArgs, null);
                    return true;
                case "Reemplazar tarjeta":
                    AltaTarjetaConModeloReemplazarViewModelArgs altaTarjetaConModeloReemplazarViewModelArgs = new AltaTarjetaConModeloReemplazarViewModelArgs
                    {
                        Flat = new PropiedadesFlat() { ProcessOrigin = "menu operativas" },
                        NumeroTarjetaSeleccionada = SelectedCard.Numero
                    };
                    _navigationService.Navigate<AltaTarjetaConModeloReemplazarViewModel, AltaTarjetaConModeloReemplazarViewModelArgs>(altaTarjetaConModeloReemplazarViewModelArgs, null);
                    return true;
                default:
                    return false;
            }
        }

        public override async Task Initialize()
        {
            // The base initialization runs before any loading so the inherited services and state
            // are ready.
            await base.Initialize();

            try
            {
                IsLoadingGeneral = true;

                // Falls back to default arguments when none were passed, so ShowBloqueadas is then
                // false.
                var input = (InputParameter ?? new TarjetasViewModelArgs());
                // The other-currency notice stays hidden once the user has closed it, because that
                // choice is stored on App.
                InfoOtraDivisaVisible = !App.OcultarInfoMovimientosTarjetasRealizadosEnOtrasDivisas;

                _showBloqueadas = input.ShowBloqueadas;

                this.Title = !_showBloqueadas ? GetLocalizedText("Title") : GetLocalizedText("TitleBloqueadas");

                NoDataStr = GetLocalizedText("NoData");

                GetTotalAPagarString = GetLocalizedText("TotalAPagar");

                // Cards must be loaded before a selection is attempted, and a card must be
                // selected before movements and operations can load, since both read SelectedCard.
                await LoadTarjetas();

                var seleccionarTarjeta = TrySeleccionarTarjetaOrDefault();

                if (seleccionarTarjeta)
                {
                    ConfiguraTipoTarjetaSeleccionada();
                }

                // With no cards the user sees an error alert and the app returns to the root
                // presentation, so no movements or operations are requested.
                if (!Tarjetas!.Any())
                {
                    var mensaje = (_showBloqueadas ? GetLocalizedText("NoTieneTarjetasBloquedas") : GetLocalizedText("NoTieneTarjetas"));
                    await _navigationService.ShowAlertDialogAsync(mensaje, GetLocalizedText("Error"), "OK");
                    _navigationService.ChangePresentation(new Presenters.RootViewPresentationHint(false));
                }
                else
                {
                    await LoadMovements();

                    // Raised again so the filters button re-reads its state after the first load.
                    RaisePropertyChanged(() => Movimientos); // Para que refresque la pulsación de botón de filtros
                    TextTotalToPay = GetLocalizedText("TotalAPagar");//"Total a pagar el día"

                    LoadOperacionesAsync();
                }

                CalculadoraVisible = false;
                // From here on filters start from an empty item, so the filters screen opens with
                // nothing selected. The first LoadMovements call above ran with _filtroItem still
                // null.
                _filtroItem = new TarjetasFiltrosItemViewModel();
                FiltrosAplicados = null;

                // Sets the refresh button's state from the shared timer and subscribes to its
                // Elapsed event. ViewDestroy removes that subscription.
                ActualizarRefreshTimer();

            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            }
            finally
            {
                this.IsLoadingGeneral = false;
                IsBusy = false;
                // Only now can ExecuteSelectedCardChangedCommand react to carousel changes.
                _isFirstLoad = false;
            }
        }

        public string GetTotalAPagarString { get; private set; }
        /// <summary>
        /// Shows the amount due for credit cards only. The amount comes from SaldoCredito with the
        /// card's currency and is hidden when it is missing or zero. For other card types, or when
        /// the call fails, the info is hidden.
        /// </summary>
        private async Task GetDatosExtracto(TarjetaManagerModel pro)
        {
            try
            {
                if (pro?.Tipo != TipoTarjeta.Credito)
                {
                    InfoVisible = false;
                    return; //Debito No da info en la llamada
                }

                var response = await _tarjetaManager.GetDatosEconomicosAmpliados(pro.Numero);
                if (response != null && response.SaldoCredito.HasValue && response.SaldoCredito != 0)
                {
                    var amount = new AmountViewModel
                    {
                        Amount = response.SaldoCredito,
                        Currency = pro.Moneda
                    };
                    // The localized "APagar" template receives the formatted amount as its first
                    // placeholder.
                    Info = string.Format(GetLocalizedText("APagar"), amount.ToString());
                    InfoVisible = true;
                }
                else
                {
                    InfoVisible = false;
                }
            }
            catch
            {
                InfoVisible = false;
            }

        }

        public bool InfoVisible
        {
            get => _InfoVisible;
            set => SetProperty(ref _InfoVisible, value);
        }


        private IMvxCommand? _RemoveFilterCommand;
        public IMvxCommand RemoveFilterCommand
        {
            get
            {
                // The command type takes a KeyValueString argument and runs the async removal
                // without awaiting it.
                return _RemoveFilterCommand ?? (_RemoveFilterCommand = new MvxCommand<KeyValueString>(async filtro => await RemoveFilterExecute(filtro)));
            }
        }

        /// <summary>
        /// Removes one applied filter chip by key, clears the matching field in _filtroItem, then
        /// reloads the first page with the remaining filters.
        /// </summary>
        private async Task RemoveFilterExecute(KeyValueString filtro)
        {
            try
            {
                IsBusy = true;

                _pagina = 0;
                // Removes the first chip with the same key. If no chip matches, Remove receives
                // null and nothing is removed.
                FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == filtro.Key));
                // The filter item keeps the same chip collection, so the filters screen shows the
                // reduced set next time it opens.
                _filtroItem.FiltrosAplicados = FiltrosAplicados;

                // Each key clears only its own field. "ImporteDesdeHasta" clears both amount
                // bounds together, and a key not listed here changes nothing in _filtroItem.
                if (filtro.Key == "Desde")
                    _filtroItem.FechaDesde = null;
                else if (filtro.Key == "Hasta")
                    _filtroItem.FechaHasta = null;
                else if (filtro.Key == "MesAnterior")
                    _filtroItem.MesAnteriorSeleccionado = false;
                else if (filtro.Key == "MesActual")
                    _filtroItem.MesActualSeleccionado = false;
                else if (filtro.Key == "Ultimos90Dias")
                    _filtroItem.Ultimos90DiasSeleccionado = false;
                else if (filtro.Key == "AnioActual")
                    _filtroItem.AnioActualSeleccionado = false;
                else if (filtro.Key == "ImporteDesdeHasta")
                {
                    _filtroItem.ImporteDesde = string.Empty;
                    _filtroItem.ImporteDesdeAmount = null;
                    _filtroItem.ImporteHasta = string.Empty;
                    _filtroItem.ImporteHastaAmount = null;
                }
                else if (filtro.Key == "ImporteDesde")
                {
                    _filtroItem.ImporteDesde = string.Empty;
                    _filtroItem.ImporteDesdeAmount = null;
                }
                else if (filtro.Key == "ImporteHasta")
                {
                    _filtroItem.ImporteHasta = string.Empty;
                    _filtroItem.ImporteHastaAmount = null;
                }
                else if (filtro.Key == "Aplazados")
                    _filtroItem.AplazadosSeleccionado = false;
                else if (filtro.Key == "Autorizaciones")
                    _filtroItem.AutorizacionesPendientesSeleccionado = false;

                var responses = await LoadMovimientosPorTarjeta();

                AgruparMovimientosPorTarjeta(responses);

                NoData = (Movimientos == null || !Movimientos.Any());

                await RaisePropertyChanged(() => FiltrosAplicados);

                // Keeps the busy indicator on for half a second after the list has been replaced.
                await Task.Delay(500);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
                IsBusy = false;
            }
            finally
            {
                IsBusy = false;
            }
        }


        private IMvxCommand? _SelectedMovimientoCommand;
        public IMvxCommand SelectedMovimientoCommand
        {
            get
            {
                // Only MovimientoTarjetaItemViewModel selections open a detail. Any other object,
                // such as a group header, is ignored.
                return _SelectedMovimientoCommand ?? (_SelectedMovimientoCommand = new MvxCommand<object>(async selection =>
                {
                    if (selection is MovimientoTarjetaItemViewModel)
                    {
                        MovimientoTarjetaItemViewModel mov = (MovimientoTarjetaItemViewModel)selection;
                        await SelectedMovimientoExecute(mov);
                    }
                }));
            }
        }

        /// <summary>
        /// Covers the whole movement-detail flow with both loading flags. The finally block clears
        /// them whether navigation worked or failed.
        /// </summary>
        private async Task SelectedMovimientoExecute(MovimientoTarjetaItemViewModel mov)
        {
            try
            {
                IsLoadingGeneral = true;
                IsBusy = true;
                await SeleccionarMovimientoTalvotix(mov);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
                IsBusy = false;
            }
            finally
            {
                this.IsLoadingGeneral = false;
                IsBusy = false;


            }
        }

        private async Task SeleccionarMovimientoTalvotix(MovimientoTarjetaItemViewModel mov)
        {
            // Uses the card at CardSelectedIndex and copies its data into a Producto. The PFM
            // screens receive that Producto as JSON.
            TarjetaManagerModel ? prod = Tarjetas!.ElementAt(CardSelectedIndex).ProductoFavorito;
            string numTarjeta = prod.Numero;
            Producto producto = prod != null
                ? new Producto()
                {
                    Alias = prod.Alias,
                    AliasPM = prod.Alias,
                    Numero = prod.Numero,
                    Prefijo = prod.ClaseCuenta,
                    EsConsultable = prod.EsConsultable,
                    Tipo = TipoProducto.TARJETA,
                    Saldo = prod.Saldo,
                    Moneda = "€",
                    Orden = prod.Orden ?? 0,
                    IdProductoInterno = prod.Numero,
                    Nombre = prod.Alias,
                    Oculto = prod.Oculto,
                    Operable = prod.EsOperable,
                    Dispuesto = Convert.ToDouble(prod.Disponible),
                    OrdenPM = prod.Orden ?? 0,
                    Porcentaje = prod.AvaibleLimitPercent,
                    Bloqueable = prod.InformacionGeneral.PermiteBloquear,
                    TipoTarjeta = GetTipoTarjeta(prod)
                }
                : null;

            // The limit is copied only when the card has one. Otherwise the Producto keeps its
            // default limit.
            if (prod?.Limite != null) producto.Limite = prod.Limite.Value;

            var prodJson = JsonConvert.SerializeObject(producto);

            if (this.filtros != null)
            {
                _reloadMovements = true;
            }

            try
            {
                // When the user is logged into PFM and the movement has a PFM id, its transactions
                // are fetched and categorized before navigating.
                if (App.Usuario.PfmLogado && mov != null && !string.IsNullOrEmpty(mov.IdMovimientoPfm))
                {
                    var detalle = await _pfmManager.MovimientoDetalleTalvotix(mov.IdMovimientoPfm);
                    mov.PFMTransacciones = detalle.Transacciones.Select(t => new PFMTransaccion(t)).Select(t => t.SetCategories()).ToList();
                }
            }
            catch (PfmException plfex)
            {
                // A PFM failure is only reported as a client trace. Navigation continues with
                // whatever transactions the movement already had.
                ReportInternalError(new ClientTraceRequest(plfex, Microsoft.Maui.ApplicationModel.VersionTracking.CurrentVersion, App.Usuario?.CodigoUsuario!, "ApplicationError", ""));
            }

            // The PFM screens take a Movimiento built from the item. A missing remaining balance
            // becomes 0.
            Movimiento movimiento = new Movimiento
            {
                IdMovimientoPFM = mov.IdMovimientoPfm,
                Importe = Convert.ToDouble(mov.Importe),
                Aplazable = mov.Financiable,
                Concepto = mov.Establecimiento,
                FechaOperacion = mov.FechaOperacion,
                FechaValor = mov.FechaContable,
                PFMTransacciones = mov.PFMTransacciones,
                Financiado = mov.Financiado,
                Moneda = mov.ImporteAmount.Currency,
                NumeroOperacion = mov.NumMovimiento,
                NumeroProducto = producto.Numero,
                Saldo = mov.SaldoRemanente.HasValue ? Convert.ToDouble(mov.SaldoRemanente): 0,
                ConceptoMovimiento = mov.Establecimiento
            };

            if (mov == null)
                return;
            // Without PFM on the movement, a PFM login and PFM finances enabled in the user's
            // profile, the plain card movement detail is shown.
            if (!mov.PFMHabilitado || !App.Usuario.PfmLogado || !(App.Usuario?.Perfil?.Configuracion?.Pfm?.Finanzas?.Activado ?? false))
            {
                await _navigationService.Navigate<TarjetasDetalleMovimientoViewModel, TarjetasDetalleMovimientoViewModelArgs>(new TarjetasDetalleMovimientoViewModelArgs
                {
                    Movimiento = mov,
                    Tarjeta = producto,
                    Flat = new PropiedadesFlat() { ProcessOrigin = "menu operativas" }
                });
            }
            else
            {
                // If the movement has further transactions, the PFM movement screen opens.
                // Otherwise its main transaction opens directly.
                if (mov.PFMRestoTransacciones.Any())
                {
                    var args = new PfmDetalleMovimientoViewModelArgs
                    {
                        Movimiento = movimiento,
                        NumeroCuenta = numTarjeta,
                        NumeroOperacion = mov.NumMovimiento,
                        MovimientoPfmId = mov.IdMovimientoPfm,
                        ProductoJson = prodJson,
                    };
                    await _navigationService.Navigate<PfmDetalleMovimientoViewModel, PfmDetalleMovimientoViewModelArgs>(args);
                }
                else
                {
                    var args = new PfmDetalleTransaccionViewModelArgs
                    {
                        Movimiento = movimiento,
                        TransaccionId = mov.PFMTransaccionPrincipal.Id,
                        NumeroCuenta = numTarjeta,
                        NumeroOperacion = mov.NumMovimiento,
                        MovimientoPfmId = mov.IdMovimientoPfm,
                        ProductoJson = prodJson,
                        TipoProducto = TipoProducto.TARJETA
                    };
                    await _navigationService.Navigate<PfmDetalleTransaccionViewModel, PfmDetalleTransaccionViewModelArgs>(args);
                }
            }
        }

        /// <summary>
        /// Checks credit first, then debit, then prepaid. A card flagged as both credit and debit
        /// therefore maps to Credito, and one with no flag maps to NINGUNO.
        /// </summary>
        private TipoTarjeta GetTipoTarjeta(TarjetaManagerModel tarjetaManagerModel)
        {
            if (tarjetaManagerModel.IsCreditCard)
                return TipoTarjeta.Credito;

            if (tarjetaManagerModel.IsDebitCard)
                return TipoTarjeta.Debito;

            if (tarjetaManagerModel.IsPrepaidCard)
                return TipoTarjeta.PrePago;

            return TipoTarjeta.NINGUNO;
        }

        private IMvxAsyncCommand<MovimientoTarjetaItemViewModel>? _selectedMovimientoAplazadoCommand;
        public IMvxAsyncCommand<MovimientoTarjetaItemViewModel> SelectedMovimientoAplazadoCommand
        {
            get => _selectedMovimientoAplazadoCommand ?? (_selectedMovimientoAplazadoCommand = new MvxAsyncCommand<MovimientoTarjetaItemViewModel>(
                async movimiento => { await ExecuteSelectedMovimientoAplazadoCommand(movimiento); },
                movimiento => CanExecuteSelectedMovimientoAplazadoCommand(movimiento)));
        }

        private async Task ExecuteSelectedMovimientoAplazadoCommand(MovimientoTarjetaItemViewModel movimiento)
        {
            try
            {
                // Opens the financing detail for the movement with the card number and whether the
                // card can be blocked.
                var parm = new TarjetasDetalleFinanciacionMovimientoViewModelArgs { Movimiento = movimiento,
                                                                                    NumeroTarjeta = SelectedCard.Numero,
                                                                                    PermiteBloquear = SelectedCard.InformacionGeneral.PermiteBloquear };
                await _navigationService.Navigate<TarjetasDetalleFinanciacionMovimientoViewModel, TarjetasDetalleFinanciacionMovimientoViewModelArgs>(parm);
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

        private bool CanExecuteSelectedMovimientoAplazadoCommand(MovimientoTarjetaItemViewModel movimiento)
        {
            // Only movements that are financed and whose financing has finished can open the
            // financing detail.
            return movimiento != null && movimiento.Financiado && movimiento.OperacionFinanciacionFinalizada;
        }

        private IMvxAsyncCommand<TarjetaManagerModel>? _NavigateToSelectedTarjetaCommand;
        public IMvxAsyncCommand<TarjetaManagerModel> NavigateToSelectedTarjetaCommand
        {
            get => _NavigateToSelectedTarjetaCommand ?? (_NavigateToSelectedTarjetaCommand = new MvxAsyncCommand<TarjetaManagerModel>(
                async prod => { await ExecuteNavigateToSelectedTarjetaCommand(prod); },
                prod => CanExecuteNavigateToSelectedTarjetaCommand(prod)));
        }

        private bool CanExecuteNavigateToSelectedTarjetaCommand(TarjetaManagerModel prod)
        {
            return prod != null;
        }

        /// <summary>
        /// Opens the card detail for the given card's number. Both carousel commands of each item
        /// are bound here.
        /// </summary>
        private async Task ExecuteNavigateToSelectedTarjetaCommand(TarjetaManagerModel prod)
        {
            try
            {
                var parm = new TarjetaDetailViewModelArgs { NumeroTarjetaSeleccionada = prod.Numero };
                await _navigationService.Navigate<TarjetaDetailViewModel, TarjetaDetailViewModelArgs>(parm);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// See the constructor: true until Initialize completes.
        /// </summary>
        private bool _isFirstLoad;

        private bool _InfoVisible;

        private IMvxCommand? _OpenFiltersCommand;
        public IMvxCommand OpenFiltersCommand
        {
            get
            {
                return _OpenFiltersCommand ?? (_OpenFiltersCommand = new MvxCommand(
                    () => { OpenFiltersExecute(); },
                    () => { return CanExeceuteOpenFilters(); }));
            }
        }

        /// <summary>
        /// Opens the filters screen with the current filter item, card alias and type, and awaits
        /// the item it returns. The list is then reloaded from the first page with that item.
        /// </summary>
        private async void OpenFiltersExecute()
        {
            try
            {
                // Selections made for the calculator would point at rows that are about to be
                // replaced, so the calculator is reset first.
                _reloadMovements = true;
                ResetCalculadora();
                var producto = Tarjetas!.ElementAt(CardSelectedIndex).ProductoFavorito;
                TarjetasFiltrosViewModelArgs args = new TarjetasFiltrosViewModelArgs { Filtro = _filtroItem, TarjetaAlias = producto.Alias
                                                                                        , TipoTarjeta = producto.Tipo };
                
                // The returned item replaces _filtroItem. If the screen returns null, both the
                // item and the chips are cleared, and the reload runs without filters.
                _filtroItem = await _navigationService.Navigate<TarjetasFiltrosViewModel, TarjetasFiltrosViewModelArgs, TarjetasFiltrosItemViewModel>(args);

                FiltrosAplicados = _filtroItem?.FiltrosAplicados;

                IsBusy = true;

                _pagina = 0;
                var responses = await LoadMovimientosPorTarjeta();

                AgruparMovimientosPorTarjeta(responses);

                await Task.Delay(500);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
                IsBusy = false;
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// The command is always enabled. Its re-query calls from the Movimientos and
        /// CalculadoraVisible setters therefore never change it.
        /// </summary>
        private bool CanExeceuteOpenFilters()
        {
            return true;
        }

        private ObservableCollection<KeyValueString>? _filtrosAplicados;
        public ObservableCollection<KeyValueString>? FiltrosAplicados
        {
            get => _filtrosAplicados;
            set => SetProperty(ref _filtrosAplicados, value);
        }

        private IMvxCommand _RefreshCommand;
        public IMvxCommand RefreshCommand
        {
            get
            {
                return _RefreshCommand ?? (_RefreshCommand = new MvxCommand(() =>
                {
                    RefreshCommandExecute();
                }));
            }
        }

        private async void RefreshCommandExecute()
        {
            try
            {
                IsBusy = true;
                // Deletes the selected card's cached movements file before reloading. Asterisks in
                // the number become underscores, so "****1234" gives
                // "movimientostarjeta_____1234.txt".
                Mvx.IoCProvider.Resolve<IFileService>()?.DeletePrivateFile(string.Format("movimientostarjeta_{0}.txt", SelectedCard.Numero.Replace("*", "_")));
                // LoadMovements reuses the current _filtroItem and _pagina, so a refresh keeps the
                // applied filters and the current page number.
                await LoadMovements();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
                IsBusy = false;
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Reads the card at CardSelectedIndex directly, without the range check that SelectedCard
        /// has.
        /// </summary>
        public TarjetaManagerModel? GetCurrentSelectedProductoViewModel() => Tarjetas!.ElementAt(CardSelectedIndex).ProductoFavorito;

        /// <summary>
        /// JSON form of the same card for screens that take the product as text.
        /// </summary>
        public string GetSerializedCurrentSelectedProductoViewModel() => JsonConvert.SerializeObject(GetCurrentSelectedProductoViewModel());

        public void NavigateToSelectedProductoViewModel()
        {
            var parm = new TarjetaDetailViewModelArgs { NumeroTarjetaSeleccionada = SelectedCard.Numero };
            _navigationService.Navigate<TarjetaDetailViewModel, TarjetaDetailViewModelArgs>(parm);
        }

        public void NavigateToBloquearTarjeta()
        {
            TarjetaManagerModel prod = Tarjetas!.ElementAt(CardSelectedIndex).ProductoFavorito;
            var parm = new AnularTarjetaViewModelArgs { NumeroTarjeta = prod.Numero };
            _navigationService.Navigate<AnularTarjetaViewModel, AnularTarjetaViewModelArgs>(parm);
        }

        /// <summary>
        /// On iOS the title is cleared before navigating. A new _flat with the operations-menu
        /// origin is created and passed to the limits screen.
        /// </summary>
        public void NavigateToCambiarLimitesTarjeta()
        {
            TarjetaManagerModel prod = Tarjetas!.ElementAt(CardSelectedIndex).ProductoFavorito;
            if (App.IsiOS())
            {
                this.Title = string.Empty;
            }
            _flat = new PropiedadesFlat();
            _flat.ProcessOrigin = "menu operativas";
            var parm = new ModificarLimitesViewModelArgs { NumeroTarjeta = prod.Numero, Flat = _flat };
            _navigationService.Navigate<ModificarLimitesViewModel, ModificarLimitesViewModelArgs>(parm);
        }

        /// <summary>
        /// Passes the existing _flat, which may come from an earlier flow or still be null.
        /// </summary>
        public void NavigateToAplazarCompraTarjeta()
        {
            TarjetaManagerModel prod = Tarjetas!.ElementAt(CardSelectedIndex).ProductoFavorito;

            if (App.IsiOS())
            {
                this.Title = string.Empty;
            }

            var parm = new AplazarCompraTarjetaViewModelArgs { NumeroTarjeta = prod.Numero, Flat = _flat };
            _navigationService.Navigate<AplazarCompraTarjetaViewModel, AplazarCompraTarjetaViewModelArgs>(parm);
        }

        private string _info;
        public string Info
        {
            get => _info;
            set => SetProperty(ref _info, value);
        }

        /// <summary>
        /// Sets the total to zero, hides the calculator and unticks every movement in every day
        /// group.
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

        // calcdora
        #region Commands

        private IMvxCommand? _SelectedMovimientoCalculadoraCommand;
        public IMvxCommand SelectedMovimientoCalculadoraCommand
        {
            get
            {
                return _SelectedMovimientoCalculadoraCommand ?? (_SelectedMovimientoCalculadoraCommand = new MvxCommand<object>(async selection =>
                {
                    if (selection is MovimientoTarjetaItemViewModel)
                    {
                        MovimientoTarjetaItemViewModel mov = (MovimientoTarjetaItemViewModel)selection;
                        await SelectedMovimientoCalculadoraExecute(mov);
                    }
                }));
            }
        }

        /// <summary>
        /// Toggles the movement and adds its amount when selected or subtracts it when unselected,
        /// rounding to two decimals. Selecting 12.5 and then 7.25 gives 19.75, and unselecting 12.5
        /// leaves 7.25. A movement with no amount throws, and the error goes to the handler.
        /// </summary>
        private async Task SelectedMovimientoCalculadoraExecute(MovimientoTarjetaItemViewModel mov)
        {
            try
            {
                mov.Seleccionado = !mov.Seleccionado;
                double total = 0;

                if (mov.Seleccionado)
                {
                    total = CantidadCalCuladora + mov.ImporteAmount.Amount!.Value;
                }
                else
                {
                    total = CantidadCalCuladora - mov.ImporteAmount.Amount!.Value;
                }

                CantidadCalCuladora = Math.Round(total, 2);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        #endregion

        #region Propiedades publicas
        private double _CantidadCalCuladora;
        public double CantidadCalCuladora
        {
            get => _CantidadCalCuladora;
            set
            {
                SetProperty(ref _CantidadCalCuladora, value);
                // Keeps the display text in step with the value, formatted with the current
                // culture, for example "= 19.75 €".
                CantidadCalculadoraStr = $"= {CantidadCalCuladora} €";
            }
        }

        private string _CantidadCalculadoraStr;
        public string CantidadCalculadoraStr
        {
            get => _CantidadCalculadoraStr;
            set => SetProperty(ref _CantidadCalculadoraStr, value);
        }


        private IMvxAsyncCommand? _calculadoraCommand;
        public IMvxAsyncCommand CalculadoraCommand
        {
            get => _calculadoraCommand ?? (_calculadoraCommand = new MvxAsyncCommand(
                async () => { await ExecuteCalculadoraCommand(); },
                () => CanExecuteCalculadoraCommand()));
        }

        private async Task ExecuteCalculadoraCommand()
        {
            try
            {
                // Opens the calculator welcome screen, which returns a BoolViewModelResult. The
                // result is not used here.
                await _navigationService.Navigate<CalculadoraMovimientosWelcomeViewModel, BoolViewModelResult>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteCalculadoraCommand()
        {
            return true;
        }

        private IMvxAsyncCommand? _cerrarCalculadoraCommand;
        public IMvxAsyncCommand CerrarCalculadoraCommand
        {
            get => _cerrarCalculadoraCommand ?? (_cerrarCalculadoraCommand = new MvxAsyncCommand(
                async () => { await ExecuteCerrarCalculadoraCommand(); },
                () => CanExecuteCerrarCalculadoraCommand()));
        }

        private async Task ExecuteCerrarCalculadoraCommand()
        {
            try
            {
                // Unticks every movement and resets the total, then flips visibility rather than
                // just hiding it, so the same command can also show the calculator.
                Movimientos?.ForEach(ma => ma?.ForEach(m => m.Seleccionado = false));
                CantidadCalCuladora = 0;
                CalculadoraVisible = !CalculadoraVisible;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteCerrarCalculadoraCommand()
        {
            return true;
        }

        private bool _CalculadoraVisible;
        public bool CalculadoraVisible
        {
            get => _CalculadoraVisible;
            set
            {
                SetProperty(ref _CalculadoraVisible, value);
                OpenFiltersCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand? _copiarTextoCalculadoraCommand;
        public IMvxAsyncCommand CopiarTextoCalculadoraCommand
        {
            get => _copiarTextoCalculadoraCommand ?? (_copiarTextoCalculadoraCommand = new MvxAsyncCommand(
                async () => { await ExecuteCopiarTextoCalculadoraCommand(); },
                () => CanExecuteCopiarTextoCalculadoraCommand()));
        }

        private async Task ExecuteCopiarTextoCalculadoraCommand()
        {
            try
            {
                // Copies only the number, formatted with the current culture, without the equals
                // sign or currency.
                await Clipboard.SetTextAsync($"{CantidadCalCuladora}");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteCopiarTextoCalculadoraCommand()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Builds one movements request from _filtroItem and _pagina for the selected card, records
        /// whether more pages exist in VerMas, and returns the mapped items. An empty or missing
        /// response gives an empty list.
        /// </summary>
        private async Task<List<MovimientoTarjetaItemViewModel>> LoadMovimientosPorTarjeta()
        {
            var _movimientoManager = Mvx.IoCProvider.Resolve<ITarjetasMovimientosManager>();
            var movimientos = new List<MovimientoTarjetaItemViewModel>();

            DateTime? fechadesde = null;
            DateTime? fechaHasta = null;

            // With no filter item there are no date bounds. Quick filters are checked in a fixed
            // order: current month, previous month, last 90 days, then current year. Only the
            // first one that is set is used, and the custom dates apply only when none of them is
            // set.
            if (_filtroItem != null)
            {
                // These are date ranges for the quick filters. With the current month on the 15th,
                // the range runs from the 1st at midnight to now.
                if (_filtroItem?.MesActualSeleccionado ?? false)
                {
                    fechaHasta = DateTime.Now;
                    fechadesde = fechaHasta.Value.AddDays(-DateTime.Now.Day + 1).Date;
                }
                else if (_filtroItem?.MesAnteriorSeleccionado ?? false)
                {
                    // For the previous month, on 15 April the end date is 31 March. The start date
                    // is the first day of that same month, which is 1 March, from its midnight.
                    fechaHasta = DateTime.Now.AddDays(-DateTime.Now.Day);
                    fechadesde = fechaHasta.Value.AddDays(-fechaHasta.Value.Day + 1).Date;
                }
                else if (_filtroItem?.Ultimos90DiasSeleccionado ?? false)
                {
                    fechaHasta = DateTime.Now;
                    // The helper extensions give the start of the 90-day window and of the year.
                    // The end of the range is always the current time.
                    fechadesde = DateTime.Today.GetLast90DaysBegin();
                }
                else if (_filtroItem?.AnioActualSeleccionado ?? false)
                {
                    fechaHasta = DateTime.Now;
                    fechadesde = DateTime.Today.GetActualYearBegin();
                }
                else
                {
                    fechaHasta = _filtroItem?.FechaHasta;
                    fechadesde = _filtroItem?.FechaDesde;
                }
            }

            // Amount bounds are sent when the text is not null, and the page number comes from
            // _pagina.
            GetTarjetaMovimientosRequest request = new GetTarjetaMovimientosRequest
            {
                FechaFin = fechaHasta,
                FechaInicio = fechadesde,
                ImporteMin = _filtroItem?.ImporteDesde != null ? _filtroItem.ImporteDesde.ToDecimal() : null,
                ImporteMax = _filtroItem?.ImporteHasta != null ? _filtroItem.ImporteHasta.ToDecimal() : null,
                Pagina = _pagina
            };

            // Deferred-only sets Financiada and clears PendienteContabilizar. Pending
            // authorizations is checked afterwards, so when both are selected
            // PendienteContabilizar ends up true while Financiada stays true.
            if (_filtroItem?.AplazadosSeleccionado ?? false)
            {
                request.Financiada = true;
                request.PendienteContabilizar = false;
            }
            if (_filtroItem?.AutorizacionesPendientesSeleccionado ?? false)
            {
                request.PendienteContabilizar = true;
            }
            var response = await _movimientoManager.GetTarjetaMovimientos(request, SelectedCard.Numero);
            // A missing response disables the "see more" command.
            VerMas = response?.VerMas ?? false;
            if (response != null && response.Movimientos != null && response.Movimientos.Any())
            {
                movimientos = MappingMovimientos(response.Movimientos);
            }
            return movimientos;
        }

        private List<MovimientoTarjetaItemViewModel> MappingMovimientos(IEnumerable<MovimientoTarjeta> movimientos)
        {
            List<MovimientoTarjetaItemViewModel> newMovimientos = new List<MovimientoTarjetaItemViewModel>();
            foreach (var mov in movimientos)
            {
                // Merchant and state texts are trimmed, lowercased, collapsed to single spaces and
                // given a capital first letter. "  SUPERMERCADO   CENTRAL " becomes "Supermercado
                // central". Blank values stay empty.
                string establecimiento = "";

                if (!string.IsNullOrWhiteSpace(mov.Establecimiento))
                {
                    establecimiento = mov.Establecimiento.Trim().ToLower();
                    establecimiento = TarjetasViewModel.ReducirEspaciado(establecimiento);

                    establecimiento = establecimiento.First().ToString().ToUpper() + establecimiento.Substring(1);
                }

                string estado = "";
                if (!string.IsNullOrWhiteSpace(mov.Estado))
                {
                    estado = mov.Estado.Trim().ToLower();
                    estado = TarjetasViewModel.ReducirEspaciado(estado);

                    estado = estado.First().ToString().ToUpper() + estado.Substring(1);
                }

                // Each service movement becomes a list item in euros. Its time label reads like
                // "14:05 h" and it is wired to the financing detail command.
                var item = new MovimientoTarjetaItemViewModel
                {
                    CambioAplicadoDivisa = mov.CambioAplicadoDivisa,
                    PeriodoFinanciacion = mov.PeriodoFinanciacion,
                    IdMovimientoPfm = mov.IdMovimientoPfm,
                    Importe = mov.Importe,
                    ImporteAmount = new AmountViewModel(Convert.ToDouble(mov.Importe), "€"),
                    ImporteOpMonedaOrigen = mov.ImporteOpMonedaOrigen,
                    InfoCambioMoneda = mov.InfoCambioMoneda,
                    Establecimiento = establecimiento,
                    CodigoEstablecimiento = mov.CodigoEstablecimiento,
                    DescripcionMoneda = mov.DescripcionMoneda,
                    DescripcionSoporte = mov.DescripcionSoporte.ToUpper(),
                    Estado = estado,
                    FechaContable = mov.FechaContable,
                    FechaOperacion = mov.FechaOperacion,
                    Financiable = mov.Financiable,
                    Financiado = mov.Financiado,
                    MesesFinanciacionMaximo = mov.MesesFinanciacionMaximo,
                    MesesFinanciacionMinimo = mov.MesesFinanciacionMinimo,
                    MonedaOriginal = mov.MonedaOriginal,
                    NumMovimiento = mov.NumMovimiento,
                    SaldoRemanente = mov.SaldoRemanente,
                    Hora = $"{mov.FechaOperacion:HH:mm} h",
                    CambioDivisaVisible = (mov.CambioAplicadoDivisa is not null and > 0 || mov.DescripcionMoneda.ToUpper() != "EUR"),
                    OperacionFinanciacionFinalizada = mov.FinanciacionFinalizada.GetValueOrDefault(),
                    AplazableStr = mov.Financiable && !mov.Financiado ? GetLocalizedText("AplazableStr") : mov.Financiado && mov.FinanciacionFinalizada.GetValueOrDefault() ? GetLocalizedSharedText("Aplazado") : null,
                    SelectedMovimientoAplazadoCommand = SelectedMovimientoAplazadoCommand
                };

                newMovimientos.Add(item);
            }

            return newMovimientos;
        }

        /// <summary>
        /// Replaces double spaces until none remain, so runs of any length collapse to one space.
        /// "a    b" becomes "a  b" after one pass and "a b" after the next.
        /// </summary>
        public static string ReducirEspaciado(string Cadena)
        {
            while (Cadena.Contains("  "))
            {
                Cadena = Cadena.Replace("  ", " ");
            }

            return Cadena;
        }


        /// <summary>
        /// Replaces the whole list with groups keyed by operation day. The key uses the pattern "dd
        /// MMM yy" in the app's localization culture, with dots removed and in upper case, so
        /// abbreviated month names that end with a dot lose it.
        /// </summary>
        private void AgruparMovimientosPorTarjeta(List<MovimientoTarjetaItemViewModel> movimientos)
        {
            var localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
            var formatearFecha = new CultureInfo(localizationService.GetCurrentCulture());

            var grouping = movimientos
                            .GroupBy(p => p.FechaOperacion.ToString("dd MMM yy", formatearFecha).Replace(".", "").ToUpper()).ToList();

            Movimientos = new ObservableCollection<MovimientosTarjetasAgrupados>(grouping?.Select(m => new MovimientosTarjetasAgrupados(0, m.Key, m.AsEnumerable())));

            // The no-data text is set to null here when movements exist, where LoadMovements uses
            // an empty string.
            NoData = (Movimientos == null || !Movimientos.Any());
            if (NoData)
            {
                NoDataStr = GetLocalizedText("NoData");
            }
            else
            {
                NoDataStr = null;
            }
        }

        // paginación
        #region Commands

        private int _pagina;

        /// <summary>
        /// Loads the next page and merges it into the existing groups. It is enabled only while the
        /// last response reported more pages.
        /// </summary>
        private IMvxAsyncCommand? _verMasCommand;
        public IMvxAsyncCommand VerMasCommand
        {
            get => _verMasCommand ?? (_verMasCommand = new MvxAsyncCommand(
                async () => { await ExecuteVerMasCommand(); },
                () => CanExecuteVerMasCommand()));
        }

        private async Task ExecuteVerMasCommand()
        {
            try
            {
                IsBusyMovimientos = true;
                // The page number is increased before the request, so the next call asks for the
                // following page with the same filters.
                _pagina++;
                var responses = await LoadMovimientosPorTarjeta();

                AddMovimientosToGroup(responses);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusyMovimientos = false;
            }
        }

        private bool CanExecuteVerMasCommand()
        {
            return VerMas;
        }

        /// <summary>
        /// Merges a further page into the current groups. A day already shown gets the new
        /// movements appended, and a new day is added as a new group at the end.
        /// </summary>
        private void AddMovimientosToGroup(List<MovimientoTarjetaItemViewModel> movimientos)
        {
            // No culture is passed here, so the key uses the thread's current culture. It must
            // match the keys built in AgruparMovimientosPorTarjeta for a day split across pages to
            // merge into one group.
            var grouping = movimientos
                               .GroupBy(p => p.FechaOperacion.ToString("dd MMM yy").Replace(".", "").ToUpper()).ToList();

            List<MovimientosTarjetasAgrupados> agrupacionMovimientos = grouping?.Select(m => new MovimientosTarjetasAgrupados(0, m.Key, m.AsEnumerable()))?.ToList();

            if (Movimientos == null)
            {
                Movimientos = new ObservableCollection<MovimientosTarjetasAgrupados>();
            }

            foreach (var grupoMovimiento in agrupacionMovimientos)
            {
                var grupoExistente = Movimientos.FirstOrDefault(item => item.Key == grupoMovimiento.Key);
                // An existing but empty group does not take the items. A second group with the
                // same key is added instead.
                if (grupoExistente != null && grupoExistente.Any())
                {
                    // Añadir los ViewModels de este grupo a los del grupo existente
                    foreach (var movimientoViewModel in grupoMovimiento)
                    {
                        grupoExistente.Add(movimientoViewModel);
                    }
                }
                else
                {
                    Movimientos.Add(grupoMovimiento);
                }
            }

            // Adding items to an existing group may not notify the view, so the whole property is
            // raised again.
            RaisePropertyChanged(() => Movimientos);
        }

        private bool _VerMas;
        public bool VerMas
        {
            get => _VerMas;
            set
            {
                SetProperty(ref _VerMas, value);
                // The "see more" button is re-queried each time a response updates this flag.
                VerMasCommand.RaiseCanExecuteChanged();
            }
        }
        #endregion

        private IMvxAsyncCommand? _cerranInfoOtraDivisaCommand;
        public IMvxAsyncCommand CerrarInfoOtraDivisaCommand
        {
            get => _cerranInfoOtraDivisaCommand ?? (_cerranInfoOtraDivisaCommand = new MvxAsyncCommand(
                async () => { await ExecuteCerrarInfoOtraDivisaCommand(); },
                () => CanExecuteCerrarInfoOtraDivisaCommand()));
        }

        private async Task ExecuteCerrarInfoOtraDivisaCommand()
        {
            try
            {
                // Stored on App so that later visits to this screen also keep the other-currency
                // notice hidden.
                App.OcultarInfoMovimientosTarjetasRealizadosEnOtrasDivisas = true;
                InfoOtraDivisaVisible = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteCerrarInfoOtraDivisaCommand()
        {
            return true;
        }

        private bool _InfoOtraDivisaVisible;
        public bool InfoOtraDivisaVisible
        {
            get => _InfoOtraDivisaVisible;
            set => SetProperty(ref _InfoOtraDivisaVisible, value);
        }

        private IMvxAsyncCommand? _refrescarTarjetasCommand;
        public IMvxAsyncCommand RefrescarTarjetasCommand
        {
            get => _refrescarTarjetasCommand ?? (_refrescarTarjetasCommand = new MvxAsyncCommand(
                async () => { await ExecuteRefrescarTarjetasCommand(); },
                () => CanExecuteRefrescarTarjetasCommand()));
        }

        /// <summary>
        /// Clears the cached cards and movements, starts the refresh timer, which also disables
        /// this command, and reloads the cards. It then selects the same card number again.
        /// </summary>
        private async Task ExecuteRefrescarTarjetasCommand()
        {
            try
            {
                IsLoadingGeneral = true;
                //Reinicio timer de refresco de producto
                var cacheService = Mvx.IoCProvider!.Resolve<ICacheService>();
                await cacheService.ClearPrivateData("tarjetas.txt");
                await cacheService.ClearPrivateData("movimientostarjeta_{0}.txt");
                IniciarTimerRefrescarProductos();

                // The number is saved before reloading because the new list holds new item
                // instances and the index is reset to 0.
                var numTarjetaSeleccionadaTemp = SelectedCard.Numero;

                CardSelectedIndex = 0;

                await LoadTarjetas();
                              
                

                // This runs the full card-change path after Initialize has finished, so the guard
                // lets it through. If the card is no longer listed, FirstOrDefault gives null and
                // nothing further is loaded.
                await ExecuteSelectedCardChangedCommand(Tarjetas.Where(c=>c.Numero == numTarjetaSeleccionadaTemp).FirstOrDefault());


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

        private bool CanExecuteRefrescarTarjetasCommand()
        {
            return RefrescarTarjetasEnabled;
        }

        /// <summary>
        /// Starts the shared card refresh timer and disables manual refresh until its Elapsed event
        /// fires.
        /// </summary>
        private void IniciarTimerRefrescarProductos()
        {
            var cacheProductsRefreshTimerService = Mvx.IoCProvider!.Resolve<ICacheRefreshTimerService>();
            cacheProductsRefreshTimerService.StartTimerRefrescarProductosTarjetas();
            RefrescarTarjetasEnabled = false;
        }

        private bool _refrescarTarjetasEnabled = true;
        public bool RefrescarTarjetasEnabled
        {
            get => _refrescarTarjetasEnabled;
            set
            {
                SetProperty(ref _refrescarTarjetasEnabled, value);
                RefrescarTarjetasCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// The button is enabled only when the shared timer is not running. The subscription made
        /// here is removed in ViewDestroy. Without that, the timer would keep calling back into
        /// this view model after the view is gone.
        /// </summary>
        private void ActualizarRefreshTimer()
        {
            var cacheProductsRefreshTimerService = Mvx.IoCProvider!.Resolve<ICacheRefreshTimerService>();
            var refreshTimer = cacheProductsRefreshTimerService.ObtenerRefreshtimerRefrescarProductosTarjetas();

            RefrescarTarjetasEnabled = !refreshTimer.Enabled;
            refreshTimer.Elapsed += OnTimedEvent;
        }

        /// <summary>
        /// Raised by the timer, so the button is re-enabled once the waiting period has passed.
        /// </summary>
        private void OnTimedEvent(Object sender, System.Timers.ElapsedEventArgs e)
        {
            this.RefrescarTarjetasEnabled = true;
        }

        /// <summary>
        /// Removes the Elapsed handler that ActualizarRefreshTimer added, before the base cleanup.
        /// </summary>
        public override void ViewDestroy(bool viewFinishing = true)
        {
            var cacheProductsRefreshTimerService = Mvx.IoCProvider!.Resolve<ICacheRefreshTimerService>();
            var refreshTimer = cacheProductsRefreshTimerService.ObtenerRefreshtimerRefrescarProductosTarjetas();
            refreshTimer.Elapsed -= OnTimedEvent;
            base.ViewDestroy(viewFinishing);
        }
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Starts a new analytics flow for card activation with the operations-menu origin and
        /// records step 1 as started. _flat is then passed to the CVV screen.
        /// </summary>
        public void ActivarTarjetaInicioFlat()
        {
            _flat = new PropiedadesFlat();
            _flat.ProcessOrigin = "menu operativas";

            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
            .WithSubsections("tarjetas", "activar", "1 inicio", "", "", "")
            .WithProductType("tarjetas")
            .WithProcessStep("1")
            .WithProcessType("operativa cliente")
            .WithProcessName("activar tarjeta")
            .WithProcessStatus("iniciado")
            .WithProcessOrigin(_flat?.ProcessOrigin)
            .WithTransactionID(_flat?.TransactionId)
            .WithEvent(1, _flat?.TransactionId)
            .Build());
        }

        /// <summary>
        /// Starts a new analytics flow for switching the card off or on, records step 1 as started,
        /// and leaves _flat ready for the next screen.
        /// </summary>
        public void ModificarOperativasTarjetaFlat()
        {
            _flat = new PropiedadesFlat();
            _flat.ProcessOrigin = "menu operativas";

            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
            .WithSubsections("tarjetas", "apagar encender tarjeta", "1 modificar limites", "", "", "")
            .WithProductType("tarjetas")
            .WithProductCode("")
            .WithProcessStep("1")
            .WithProcessType("operativa cliente")
            .WithProcessName("apagar encender tarjeta")
            .WithProcessStatus("iniciado")
            .WithProcessOrigin(_flat?.ProcessOrigin)
            .WithTransactionID(_flat?.TransactionId)
            .WithEvent(1, _flat?.TransactionId)
            .Build());
        }

        /// <summary>
        /// Starts a new analytics flow for viewing the PIN, stores the card alias as the product
        /// name and records step 1 as started before navigating.
        /// </summary>
        public void RegistrarConsultarPinTarjeta(string? tarjeta)
        {
            _flat = new PropiedadesFlat();
            _flat.ProcessOrigin = "menu operativas";
            _flat.ProductName = tarjeta;
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
            .WithSubsections("tarjeta", "consultar pin", "1 selector tarjeta", "", "", "")
            .WithProductType("tarjetas")
            .WithProcessType("operativa cliente")
            .WithProductName(_flat.ProductName)
            .WithProcessName("consultar pin")
            .WithProcessStatus("iniciado")
            .WithProcessStep("1")
            .WithEvent(1, _flat?.TransactionId)
            .WithProcessOrigin(_flat?.ProcessOrigin)
            .WithTransactionID(_flat?.TransactionId)
            .Build());
        }
    }
}

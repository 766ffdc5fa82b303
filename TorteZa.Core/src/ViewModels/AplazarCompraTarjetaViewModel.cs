/*
 * Drives a three-step accordion wizard for deferring a credit card purchase: pick a card, pick one
 * of its deferrable movements, then pick a number of months. Each step's selection resets the
 * state of the steps after it, and each step's "next" command opens the following panel. The view
 * model can skip ahead on its own when its input arguments name a card number and a movement id
 * that appear in the loaded data. The final command asks the financing manager to simulate the
 * deferral and, unless the simulation is rejected, navigates to the detail view with the card,
 * movement and chosen months.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels.Tarjetas.AplazarCompra.Parcial;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Financiacion;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class AplazarCompraTarjetaViewModel : BaseReturnableWizardViewModel<AplazarCompraTarjetaViewModelArgs>
    {
        /// <summary>
        /// Card, financing and localization services are resolved from the MvvmCross IoC container
        /// in the constructor rather than injected.
        /// </summary>
        private readonly ITarjetaManager _tarjetasManager;
        private readonly ITarjetasFinanciacionManager _tarjetasFinanciacionManager;
        private readonly ILocalizationService _localizationService;

        /// <summary>
        /// Zero-based page index of the deferrable movements list; ResetSelectores sets it back to
        /// 0 and "see more" increments it.
        /// </summary>
        private int pagina;
        /// <summary>
        /// Page size sent with every movements request, for both the first page and each "see more"
        /// page.
        /// </summary>
        private const int REGISTROS_PAGINA = 25;

        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Makes the movement from the input arguments get preselected only on the first movements
        /// load that returns data; later loads after changing cards do not auto-select.
        /// </summary>
        private bool primeraVez = true;

        public AplazarCompraTarjetaViewModel()
        {
            _tarjetasManager = Mvx.IoCProvider.Resolve<ITarjetaManager>();
            _tarjetasFinanciacionManager = Mvx.IoCProvider.Resolve<ITarjetasFinanciacionManager>();
            _localizationService = Mvx.IoCProvider.Resolve<ILocalizationService>();
        }

        #region INIT VIEWMODEL

        /// <summary>
        /// Shows the busy state while cards load, with the cards panel open and enabled. Any
        /// exception, including one from the auto-advance inside LoadTarjetas, is routed to
        /// HandleTalvotixError. LoadMovimientos has its own finally, so during auto-advance IsBusy
        /// may already be false before this method's finally runs.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                Title = GetLocalizedText("Title");

                IsBusy = true;
                TarjetasExpanded = true;
                TarjetasEnabled = true;

                await LoadTarjetas();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally { IsBusy = false; }
        }

        /// <summary>
        /// Keeps only credit cards. If the input arguments name one of them, it is selected and the
        /// wizard advances straight to step 2. If no credit card remains, either because none were
        /// returned or the mapping was empty, an alert is shown and navigation returns to the root
        /// view.
        /// </summary>
        private async Task LoadTarjetas()
        {
            var tarjetas = await _tarjetasManager.GetMisTarjetas(true);
            if (tarjetas != null && tarjetas.Any())
            {
                var tarjetaItems = await _tarjetasManager.MappingTarjetas(tarjetas.Where(x => x.Tipo == TipoTarjeta.Credito).ToList());
                if (tarjetaItems != null && tarjetaItems.Any())
                {
                    Tarjetas = tarjetaItems;

                    var tarjetaSeleccionada = Tarjetas.Where(t => t.Numero == InputParameter?.NumeroTarjeta).FirstOrDefault();
                    if (tarjetaSeleccionada != null)
                    {
                        await SeleccionarTarjetaCommand.ExecuteAsync(tarjetaSeleccionada);
                        await SiguienteTarjetaCommand.ExecuteAsync();
                    }
                }
            }

            // Covers every empty outcome of the branches above: no cards at all, no credit cards,
            // or an empty mapped list.
            if (Tarjetas == null || !Tarjetas.Any())
            {
                await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("SinTarjetas"), "", "OK");
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
        }
        #endregion

        #region PASO 1 TARJETAS

        public List<TarjetasItemViewModel> Tarjetas
        {
            get => _tarjetas;
            set => SetProperty(ref _tarjetas, value, nameof(Tarjetas));
        }
        private List<TarjetasItemViewModel> _tarjetas;

        public bool TarjetasEnabled
        {
            get => _tarjetasEnabled;
            set => SetProperty(ref _tarjetasEnabled, value, nameof(TarjetasEnabled));
        }
        private bool _tarjetasEnabled;

        /// <summary>
        /// Setting this to true collapses the other two panels, so at most one panel is open
        /// through these setters. Setting it to false does not open any other panel.
        /// </summary>
        public bool TarjetasExpanded
        {
            get => _tarjetasExpanded;
            set
            {
                SetProperty(ref _tarjetasExpanded, value, nameof(TarjetasExpanded));
                if (value) { ComprasExpanded = AplazamientoExpanded = false; }
            }
        }
        private bool _tarjetasExpanded;

        /// <summary>
        /// Changing the card refreshes the "next" and final commands' enabled state and clears
        /// every later-step selection through ResetSelectores.
        /// </summary>
        public TarjetasItemViewModel TarjetaSeleccionada
        {
            get => _tarjetaSeleccionada;
            set
            {
                SetProperty(ref _tarjetaSeleccionada, value, nameof(TarjetaSeleccionada));
                SiguienteTarjetaCommand.RaiseCanExecuteChanged();
                AplazarCompraCommand.RaiseCanExecuteChanged();
                ResetSelectores();
            }
        }
        private TarjetasItemViewModel _tarjetaSeleccionada;
        /// <summary>
        /// Returns steps 2 and 3 to their initial state, including the page index, so the next
        /// movements load starts again at page 0. MesesValue is set before Multiplicador, so the
        /// rounding in its setter still uses the previous step. The movements list itself is left
        /// as it is until the next load replaces it.
        /// </summary>
        private void ResetSelectores()
        {
            ComprasEnabled = false;
            AplazamientoEnabled = false;
            MovimientoSeleccionado = null;
            CabeceraPaso3 = string.Empty;
            MinMeses = 0;
            MaxMeses = 0;
            MesesValue = 0;
            Multiplicador = 0;
            pagina = 0;
        }


        #region Cmds
        public IMvxAsyncCommand<TarjetasItemViewModel> SeleccionarTarjetaCommand => seleccionarTarjetaCommand ??= new MvxAsyncCommand<TarjetasItemViewModel>(async (tarjeta) => await ExecuteSeleccionarTarjetaCommand(tarjeta), (tarjeta) => CanExecuteSeleccionarTarjetaCommand(tarjeta));
        private IMvxAsyncCommand<TarjetasItemViewModel> seleccionarTarjetaCommand;
        /// <summary>
        /// Ignores a tap on the card already selected, so the later steps are not reset. Otherwise
        /// the selection flag is updated on every card by number, and the TarjetaSeleccionada
        /// setter then clears steps 2 and 3.
        /// </summary>
        private async Task ExecuteSeleccionarTarjetaCommand(TarjetasItemViewModel tarjeta)
        {
            try
            {
                if (TarjetaSeleccionada != tarjeta)
                {
                    foreach (var tarj in Tarjetas) { tarj.Seleccionada = tarj.Numero == tarjeta.Numero; }
                    tarjeta.Seleccionada = true;
                    TarjetaSeleccionada = tarjeta;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// A null card leaves the command disabled, so ExecuteSeleccionarTarjetaCommand never
        /// dereferences a null argument when run through the command.
        /// </summary>
        private bool CanExecuteSeleccionarTarjetaCommand(TarjetasItemViewModel tarjeta)
        {
            return tarjeta != null;
        }

        #endregion
        #region Siguiente

        public IMvxAsyncCommand SiguienteTarjetaCommand => _siguienteTarjetaCommand ??= new MvxAsyncCommand(async () => await ExecuteSiguienteTarjetasCommand(), () => CanExecuteSiguienteTarjetasCommand());
        private IMvxAsyncCommand _siguienteTarjetaCommand;

        /// <summary>
        /// Opens and enables the purchases panel and loads the first page of movements for the
        /// selected card.
        /// </summary>
        private async Task ExecuteSiguienteTarjetasCommand()
        {
            try
            {              
                ComprasExpanded = true;
                ComprasEnabled = true;

                await LoadMovimientos();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSiguienteTarjetasCommand()
        {
            return TarjetaSeleccionada != null;
        }
        #endregion

        #endregion

        #region PASO 2 COMPRAS


        #region Data

        /// <summary>
        /// Requests the page in pagina for the selected card. A non-empty response replaces the
        /// grouped list and the "see more" flag. An empty or null response clears the list. On the
        /// first non-empty load, the movement matching the input id is searched group by group and,
        /// if found, selected, after which the wizard advances to step 3.
        /// </summary>
        private async Task LoadMovimientos()
        {
            try
            {
                IsBusy = true;
                NoDataStr = null;

                var request = new GetTarjetasMovimientosFinanciablesRequest() { Tarjeta = TarjetaSeleccionada.Numero, Pagina = pagina, RegistrosPagina = REGISTROS_PAGINA };
                var response = await _tarjetasFinanciacionManager.GetMovimientosFinanciables(request);

                if (response != null && response.Movimientos != null && response.Movimientos.Any())
                {
                    Movimientos = MappingMovimientos(response.Movimientos);
                    VerMas = response.VerMas;

                    if (primeraVez)
                    {
                        primeraVez = false;

                        MovimientoAplazadoItemViewModel movimientoSeleccionado = null;
                        foreach (var m in Movimientos)
                        {
                            // The id is compared as given against NumeroMovimiento, stopping at
                            // the first group that contains a match.
                            movimientoSeleccionado = m.Where(item => item.NumeroMovimiento == InputParameter?.IdMovimiento).FirstOrDefault();
                            if (movimientoSeleccionado != null)
                            {
                                break;
                            }
                        }

                        if (movimientoSeleccionado != null)
                        {
                            await SeleccionarComprasCommand.ExecuteAsync(movimientoSeleccionado);
                            await SiguienteComprasCommand.ExecuteAsync();
                        }                          
                    }
                }
                else
                {
                    Movimientos = null;
                }

                // Shows the localized "no purchases" text whenever the list ends up null or empty
                // after this load.
                if (Movimientos == null || (Movimientos != null && !Movimientos.Any()))
                {
                    NoDataStr = GetLocalizedText("NoDataCompras");
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally { IsBusy = false; }
        }

        /// <summary>
        /// Builds item view models from the service movements with day/month/year strings that have
        /// dots removed. The items are sorted newest first by operation date and grouped under an
        /// upper-case day label in the current culture, with dots removed. Each group holds new
        /// items built from the mapped ones. A null or empty input returns an empty collection, not
        /// null. Amounts are shown in euros.
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<ItemGroup<MovimientoAplazadoItemViewModel>> MappingMovimientos(IEnumerable<TarjetasMovimientoFinanciable> movimientos)
        {
            var listado = new List<MovimientoAplazadoItemViewModel>();
            var groupedList = new System.Collections.ObjectModel.ObservableCollection<ItemGroup<MovimientoAplazadoItemViewModel>>();

            if (movimientos != null && movimientos.Any())
            {
                foreach (var mov in movimientos)
                {
                    listado.Add(new MovimientoAplazadoItemViewModel()
                    {
                        NumeroMovimiento = mov.NumeroMovimiento,
                        Establecimiento = mov.Establecimiento,
                        Concepto = mov.Concepto,                   
                        FechaOperacion = mov.FechaOperacion,
                        FechaOperacionStr = mov.FechaOperacion.ToString("dd/MMM/yyyy").Replace(".", ""),
                        FechaContable = mov.FechaContable,
                        FechaContableStr = mov.FechaContable.ToString("dd/MMM/yyyy").Replace(".", ""),
                        Importe = new AmountViewModel(Convert.ToDouble(mov.Importe), "€"),
                        Aplazamiento = mov.Aplazamiento
                    });
                }
            }

            // Because sorting happens before GroupBy and GroupBy keeps first-seen order, the
            // groups and the items inside each group both come out newest first.
            var list = listado
            .OrderByDescending(m => m.FechaOperacion)
            .GroupBy(mov => mov.FechaOperacion.ToString("dd MMM yy", new CultureInfo(_localizationService.GetCurrentCulture())).Replace(".", "").ToUpper()).ToList();
            if (list != null && list.Any())
            {
                groupedList = new System.Collections.ObjectModel.ObservableCollection<ItemGroup<MovimientoAplazadoItemViewModel>>(list.Select(m => new ItemGroup<MovimientoAplazadoItemViewModel>(0, m.Key, m.Select(me => new MovimientoAplazadoItemViewModel(me)))));
            }

            return groupedList;
        }
        #endregion

        #region Listado

        public System.Collections.ObjectModel.ObservableCollection<ItemGroup<MovimientoAplazadoItemViewModel>> Movimientos
        {
            get => _movimientos;
            set => SetProperty(ref _movimientos, value, nameof(Movimientos));

        }
        private System.Collections.ObjectModel.ObservableCollection<ItemGroup<MovimientoAplazadoItemViewModel>> _movimientos;

        /// <summary>
        /// Selecting a movement clears any months chosen for the previous one and refreshes the
        /// enabled state of the step 2 "next" command and the final command.
        /// </summary>
        public MovimientoAplazadoItemViewModel MovimientoSeleccionado
        {
            get => _movimientoSeleccionado;
            set
            {
                SetProperty(ref _movimientoSeleccionado, value, nameof(MovimientoSeleccionado));
                ResetAplazamiento();
                SiguienteComprasCommand.RaiseCanExecuteChanged();
                AplazarCompraCommand.RaiseCanExecuteChanged();
            }
        }
        private MovimientoAplazadoItemViewModel _movimientoSeleccionado;

        /// <summary>
        /// Clears only step 3 state. The selected card and the movement list are kept.
        /// </summary>
        private void ResetAplazamiento()
        {
            AplazamientoEnabled = false;        
            MesesValue = 0;
            CabeceraPaso3 = string.Empty;
            MinMeses = 0;
            MaxMeses = 0;
            Multiplicador = 0;
        }

        #endregion

        #region Expanders

        public bool ComprasEnabled
        {
            get => _comprasEnabled;
            set => SetProperty(ref _comprasEnabled, value, nameof(ComprasEnabled));
        }
        private bool _comprasEnabled;

        /// <summary>
        /// Opening the purchases panel collapses the cards and deferral panels, the same accordion
        /// rule as the other two Expanded setters.
        /// </summary>
        public bool ComprasExpanded
        {
            get => _comprasExpanded;
            set
            {
                SetProperty(ref _comprasExpanded, value, nameof(ComprasExpanded));
                if (value) { TarjetasExpanded = AplazamientoExpanded = false; }
            }
        }
        private bool _comprasExpanded;

        #endregion         

        #region Cmds

        public IMvxAsyncCommand<MovimientoAplazadoItemViewModel> SeleccionarComprasCommand => _seleccionarComprasCommand ??= new MvxAsyncCommand<MovimientoAplazadoItemViewModel>(async (movimiento) => await ExecuteSeleccionarComprasCommand(movimiento), (movimiento) => CanExecuteSeleccionarComprasCommand(movimiento));
        private IMvxAsyncCommand<MovimientoAplazadoItemViewModel> _seleccionarComprasCommand;
        /// <summary>
        /// Ignores a tap on the movement already selected. Otherwise it clears the flag on every
        /// item in every group before marking the new one, so only one item stays flagged across
        /// groups, including groups appended by "see more".
        /// </summary>
        private async Task ExecuteSeleccionarComprasCommand(MovimientoAplazadoItemViewModel movimiento)
        {
            try
            {
                if (MovimientoSeleccionado != movimiento)
                {                 
                    foreach (var listaAgrupada in Movimientos)
                    {
                        foreach (var mov in listaAgrupada)
                        {
                            mov.Seleccionado = false;
                        }
                    }

                    movimiento.Seleccionado = true;
                    MovimientoSeleccionado = movimiento;                                  
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarComprasCommand(MovimientoAplazadoItemViewModel movimiento)
        {
            return movimiento != null;
        }

        #endregion

        #region Ver Más
        /// <summary>
        /// Whenever the flag changes, the "see more" command's enabled state is re-evaluated,
        /// because its CanExecute returns this value.
        /// </summary>
        public bool VerMas
        {
            get => verMas;
            set
            {
                SetProperty(ref verMas, value, nameof(VerMas));
                VerMasMovimientosCommand.RaiseCanExecuteChanged();
            }
        }
        private bool verMas;

        public IMvxAsyncCommand VerMasMovimientosCommand => _verMasMovimientosCommand ??= new MvxAsyncCommand(async () => await ExecuteVerMasMovimientosCommand(), () => CanExecuteVerMasImpuestosCommand());
        private IMvxAsyncCommand _verMasMovimientosCommand;
        /// <summary>
        /// Requests the page after the current one. The page counter advances once the call
        /// returns, before the movements are checked, so an empty page still moves it forward. New
        /// groups are merged into the existing list, and the property change is raised again so
        /// bindings see the merged content.
        /// </summary>
        private async Task ExecuteVerMasMovimientosCommand()
        {
            try
            {
                IsBusy = true;

                var request = new GetTarjetasMovimientosFinanciablesRequest() { Tarjeta = TarjetaSeleccionada.Numero, Pagina = pagina + 1, RegistrosPagina = REGISTROS_PAGINA };
                var response = await _tarjetasFinanciacionManager.GetMovimientosFinanciables(request);

                pagina++;
                VerMas = response.VerMas;
                if (response != null && response.Movimientos != null && response.Movimientos.Any())
                {
                    var movimientos = MappingMovimientos(response.Movimientos);

                    AddMovimientosToGroup(movimientos);

                    await RaisePropertyChanged(() => Movimientos);
                }

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally { IsBusy = false; }
        }
        private bool CanExecuteVerMasImpuestosCommand()
        {
            return VerMas;
        }
        /// <summary>
        /// Merges a newly mapped page into Movimientos by group key. When a day label already
        /// exists with items, the new items are appended to that group. Otherwise the page's group
        /// is added at the end. A matching group that is empty is not reused, so its label appears
        /// twice. Creates the outer collection if it is null.
        /// </summary>
        private void AddMovimientosToGroup(System.Collections.ObjectModel.ObservableCollection<ItemGroup<MovimientoAplazadoItemViewModel>> group)
        {
            if (Movimientos == null)
            {
                Movimientos = new System.Collections.ObjectModel.ObservableCollection<ItemGroup<MovimientoAplazadoItemViewModel>>();
            }

            foreach (var lista in group)
            {
                var ls = Movimientos.FirstOrDefault(item => item.Key == lista.Key);
                if (ls != null && ls.Any())
                {
                    foreach (var item in lista)
                    {
                        ls.Add(item);
                    }
                }
                else { Movimientos.Add(lista); }
            }
        }
        #endregion

        #region Siguiente

        public IMvxAsyncCommand SiguienteComprasCommand => _siguienteComprasCommand ??= new MvxAsyncCommand(async () => await ExecuteSiguienteComprasCommand(), () => CanExecuteSiguienteComprasCommand());
        private IMvxAsyncCommand _siguienteComprasCommand;

        /// <summary>
        /// Opens step 3 and sets up the months stepper from the movement's Aplazamiento values. The
        /// first value is both the start and the minimum, the last value is the maximum, and the
        /// step is the second value minus the first. For example, "3","6","9","12" gives a minimum
        /// of 3, a maximum of 12 and a step of 3. At least two numeric entries are needed,
        /// otherwise the error handler runs.
        /// </summary>
        private async Task ExecuteSiguienteComprasCommand()
        {
            try
            {              
                AplazamientoExpanded = true;
                AplazamientoEnabled = true;

                //Paso 3.
                MesesValue = Convert.ToDouble(MovimientoSeleccionado.Aplazamiento[0]);
                MinMeses = Convert.ToDouble(MovimientoSeleccionado.Aplazamiento[0]);
                MaxMeses = Convert.ToDouble(MovimientoSeleccionado.Aplazamiento[MovimientoSeleccionado.Aplazamiento.Length - 1]);
                Multiplicador = int.Parse(MovimientoSeleccionado.Aplazamiento[1]) - int.Parse(MovimientoSeleccionado.Aplazamiento[0]);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSiguienteComprasCommand()
        {
            return TarjetaSeleccionada != null && MovimientoSeleccionado != null;
        }
        #endregion
        #endregion

        #region PASO 3 APLAZAMIENTO

        #region Expanders

        public bool AplazamientoEnabled
        {
            get => _aplazamientoEnabled;
            set => SetProperty(ref _aplazamientoEnabled, value, nameof(AplazamientoEnabled));
        }
        private bool _aplazamientoEnabled;

        /// <summary>
        /// Opening the deferral panel collapses the cards and purchases panels.
        /// </summary>
        public bool AplazamientoExpanded
        {
            get => _aplazamientoExpanded;
            set
            {
                SetProperty(ref _aplazamientoExpanded, value, nameof(AplazamientoExpanded));
                if (value) { TarjetasExpanded = ComprasExpanded = false; }
            }
        }
        private bool _aplazamientoExpanded;

        #endregion         

        #region Slider

        /// <summary>
        /// Keeps the display text and both stepper commands' enabled state in step with the
        /// minimum. MaxMeses below does the same for the maximum.
        /// </summary>
        public double MinMeses
        {
            get => _minMeses;
            set
            {
                SetProperty(ref _minMeses, value, nameof(MinMeses));
                MinMesesStr = MesesToString(value);
                IncrementarMesesCommand.RaiseCanExecuteChanged();
                RestarMesesCommand.RaiseCanExecuteChanged();
            }
        }
        private double _minMeses;

        public double MaxMeses
        {
            get => _maxMeses;
            set
            {
                SetProperty(ref _maxMeses, value, nameof(MaxMeses));
                MaxMesesStr = MesesToString(value);
                IncrementarMesesCommand.RaiseCanExecuteChanged();
                RestarMesesCommand.RaiseCanExecuteChanged();
            }
        }
        private double _maxMeses;

        /// <summary>
        /// Snaps the integer part of the value by its remainder against Multiplicador, then
        /// truncates. A remainder of 2 rounds up and a remainder of 1 rounds down. With step 3, 5
        /// becomes 6 and 4 becomes 3. With step 2, odd values drop by one. With step 1 nothing
        /// changes. When Multiplicador is 0, the double remainder is NaN, so neither branch applies
        /// and the value is only truncated.
        /// </summary>
        public double MesesValue
        {
            get => _mesesValue;
            set
            {
                if (Math.Truncate(value) % Multiplicador == 2)
                {
                    value++;
                }
                else if (Math.Truncate(value) % Multiplicador == 1)
                {
                    value--;
                }

                SetProperty(ref _mesesValue, Math.Truncate(value), nameof(MesesValue));
                MesesValueStr = MesesToString(MesesValue);
                IncrementarMesesCommand.RaiseCanExecuteChanged();
                RestarMesesCommand.RaiseCanExecuteChanged();
                SiguienteAplazamientoCommand.RaiseCanExecuteChanged();
            }
        }
        private double _mesesValue;               

        public string MinMesesStr
        {
            get => _minMesesStr;
            set => SetProperty(ref _minMesesStr, value, nameof(MinMesesStr));
        }
        private string _minMesesStr;

        public string MaxMesesStr
        {
            get => _maxMesesStr;
            set => SetProperty(ref _maxMesesStr, value, nameof(MaxMesesStr));
        }
        private string _maxMesesStr;

        public string MesesValueStr
        {
            get => _mesesValueStr;
            set => SetProperty(ref _mesesValueStr, value, nameof(MesesValueStr));
        }
        private string _mesesValueStr;

        /// <summary>
        /// The singular text is used only for exactly 1, so 0 and fractional values get the plural
        /// text.
        /// </summary>
        private string MesesToString(double meses) => meses != 1 ? $"{meses} {GetLocalizedText("Meses")}" : $"1 {GetLocalizedText("Mes")}";

        #region Cmds

        /// <summary>
        /// Enabled while below the maximum. With a regular Aplazamiento series, repeated steps land
        /// exactly on MaxMeses.
        /// </summary>
        public IMvxCommand IncrementarMesesCommand => _incrementarMesesCommand ??= new MvxCommand(() => ExecuteIncrementarMesesCommand(), () => MesesValue < MaxMeses);
        private IMvxCommand _incrementarMesesCommand;

        /// <summary>
        /// async void because MvxCommand takes a synchronous action. The try block keeps exceptions
        /// inside this method and sends them to the error handler. ExecuteRestarMesesCommand below
        /// follows the same pattern.
        /// </summary>
        private async void ExecuteIncrementarMesesCommand()
        {
            try
            {
                MesesValue += Multiplicador;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Enabled while above the minimum, which is the first Aplazamiento value.
        /// </summary>
        public IMvxCommand RestarMesesCommand => _restarMesesCommand ??= new MvxCommand(() => ExecuteRestarMesesCommand(), () => MesesValue > MinMeses);
        private IMvxCommand _restarMesesCommand;

        private async void ExecuteRestarMesesCommand()
        {
            try
            {
                MesesValue -= Multiplicador;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        #endregion

        public int Multiplicador
        {
            get => _multiplicador;
            set => SetProperty(ref _multiplicador, value, nameof(Multiplicador));
        }
        private int _multiplicador;

        /// <summary>
        /// Holds the confirmed months text shown as the step 3 header. It is set only by the step 3
        /// "next" command. Being non-empty is one of the conditions for the final command, so any
        /// reset that empties it disables that command again.
        /// </summary>
        public string CabeceraPaso3
        {
            get => cabeceraPaso3;
            set
            {
                SetProperty(ref cabeceraPaso3, value, nameof(CabeceraPaso3));
                AplazarCompraCommand.RaiseCanExecuteChanged();
            }
        }
        private string cabeceraPaso3;

        public IMvxAsyncCommand SiguienteAplazamientoCommand => _siguienteAplazamientoCommand ??= new MvxAsyncCommand(async () => await ExecuteSiguienteAplazamientoCommand(),() => CanExecuteSiguienteAplazamientoCommand());
        private IMvxAsyncCommand _siguienteAplazamientoCommand;

        /// <summary>
        /// Confirms the months by copying the current display text into the header, then collapses
        /// all three panels so the summary and the final action are what remain open.
        /// </summary>
        private async Task ExecuteSiguienteAplazamientoCommand()
        {
            try
            {         
                CabeceraPaso3 = MesesValueStr;                      
                TarjetasExpanded = ComprasExpanded = AplazamientoExpanded = false;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// MesesValue must be positive, so a reset value of 0 keeps this command disabled until
        /// step 3 is set up from a movement.
        /// </summary>
        private bool CanExecuteSiguienteAplazamientoCommand()
        {
            return !String.IsNullOrEmpty(MesesValueStr) && MesesValue > 0;
        }
       
        #endregion

        public IMvxAsyncCommand AplazarCompraCommand => _aplazarCompraCommand ??= new MvxAsyncCommand(async () => await ExecuteAplazarCompraCommand(), () => CanExecuteAplazarCompraCommand());
        private IMvxAsyncCommand _aplazarCompraCommand;
        /// <summary>
        /// Builds the simulation request from the selected movement, the card, the user's full name
        /// and the months as an integer. The movement number is parsed to an int and the amount
        /// converted to decimal. A response that is not rejected is stored on the selected movement
        /// and passed on with the card and months to the detail view model. A rejected response
        /// shows a localized alert and stays on this screen.
        /// </summary>
        private async Task ExecuteAplazarCompraCommand()
        {
            try
            {
                AplazamientoExpanded = false;
                var request = new SimularFinanciacionMovimientoAplazarRequest()
                {
                    NombreCreador = App.Usuario.NombreCompleto,
                    Movimiento = new MovimientoFinanciableDto()
                    {
                        Concepto = MovimientoSeleccionado.Concepto,
                        FechaContable = MovimientoSeleccionado.FechaContable,
                        Establecimiento = MovimientoSeleccionado.Establecimiento,
                        Importe = Convert.ToDecimal(MovimientoSeleccionado.Importe.AmountValue),
                        NumeroMovimiento = int.Parse(MovimientoSeleccionado.NumeroMovimiento)
                    },
                    Tarjeta = TarjetaSeleccionada.Numero,
                    NombreTarjeta = TarjetaSeleccionada.Nombre,
                    MesesFinanciacion = Convert.ToInt32(MesesValue)
                };

                var response = await _tarjetasFinanciacionManager.SimularFinanciacionMovimientoAplazar(request);
                if (!response.Rejected)
                {
                    MovimientoSeleccionado.DatosOperacionFinanciada = response;
                    var inputParams = new AplazarCompraTarjetaDetalleViewModelArgs()
                    {
                        TarjetaSeleccionada = TarjetaSeleccionada,
                        MovimientoAplazado = MovimientoSeleccionado,
                        MesesAplazamiento = MesesValue,
                    };
                    await _navigationService.Navigate<AplazarCompraTarjetaDetalleViewModel, AplazarCompraTarjetaDetalleViewModelArgs>(inputParams);
                }
                else { await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ErrorSimular"), "", "OK"); }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        /// <summary>
        /// Requires all three steps plus the confirmed header, so the purchase can only be
        /// submitted after SiguienteAplazamientoCommand has run for the current selection.
        /// </summary>
        private bool CanExecuteAplazarCompraCommand()
        {
            return TarjetaSeleccionada != null && MovimientoSeleccionado != null && !String.IsNullOrEmpty(MesesValueStr) && MesesValue > 0 && !String.IsNullOrEmpty(CabeceraPaso3);
        }
        #endregion
    }
}

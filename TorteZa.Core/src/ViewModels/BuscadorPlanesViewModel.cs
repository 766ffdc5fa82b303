/*
 * Drives a pension plan search screen: it loads plans for one account or for all, turns each
 * record into an item view model with display texts and shared commands, and lets the user filter,
 * sort, and pick up to three plans to compare. The full list from the load is kept apart from
 * ListadoPlanes, which is the copy the screen shows. Filtering always rebuilds ListadoPlanes from
 * the full list, while sorting reorders whatever ListadoPlanes currently holds, so a sort keeps
 * the active filter. Selecting plans, applying filters and sorting each update a property whose
 * setter re-evaluates a dependent command's CanExecute. Item commands navigate to other wizards,
 * passing the plan code and the selected account when there is one.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using System.Collections.ObjectModel;
using System.Text;

namespace TorteZa.Core.ViewModels;

public class BuscadorPlanesViewModel : BaseWizardViewModel<BuscadorPlanesViewModelArgs>
{
    /// <summary>
    /// Plans chosen for comparison, capped at three by ExecuteSeleccionarPlanCommand; its count
    /// drives the compare label and whether CompararPlanesCommand can run.
    /// </summary>
    List<PlanesItemViewModel> planesSeleccionados = new();

    /// <summary>
    /// Full unfiltered list built by LoadPlanes; filters, filter removal and selection flags all
    /// work against it, and ListadoPlanes holds the same item instances.
    /// </summary>
    private IEnumerable<PlanesItemViewModel> planesOrigen;

    /// <summary>
    /// Account code from the input parameter, or empty when none was given; the operation wizards
    /// receive it only when it is non-empty.
    /// </summary>
    private string cuenta;

    public override bool OcultarToolbarInferior => false;

    #region Commands

    private IMvxCommand<PlanesItemViewModel> _seleccionarPlanCommand;
    
    private IMvxAsyncCommand aplicarFiltroCommand;
    
    private IMvxAsyncCommand<KeyValueString> _eliminarFiltroCommand;
    
    private IMvxAsyncCommand<PlanesItemViewModel> _filtrarPlanCommand;
    
    private IMvxCommand compararPlanesCommand;
    
    private IMvxCommand<KeyValuePair<int, string>> seleccionarOrdenarCommand;
    
    private IMvxCommand<KeyValuePair<int, string>> seleccionarModoOrdenacionCommand;
    
    private IMvxCommand ordenarExpandibleCommand;
    
    private IMvxAsyncCommand ordenarCommand;
    
    private IMvxAsyncCommand<PlanesItemViewModel> seleccionarAportacionPeriodicaCommand;
    
    private IMvxAsyncCommand<PlanesItemViewModel> seleccionarAportacionUnicaCommand;

    private IMvxAsyncCommand<PlanesItemViewModel> seleccionTraspasoCommand;

    private IMvxAsyncCommand<PlanesItemViewModel> datosGeneralesPlanCommand;
    
    private IMvxAsyncCommand<PlanesItemViewModel> downloadDocumentosPlanesCommand;
    
    private IMvxAsyncCommand infoCommand;

    #endregion

    public BuscadorPlanesViewModel() : base()
    {

    }

    /// <summary>
    /// Runs the base initialization first, then loads the plans before building the sort options,
    /// all while IsBusy is set; any failure goes to the shared error handler and IsBusy is cleared
    /// in every case.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;

            cuenta = string.Empty;

            // Texts
            Title = GetLocalizedText("Title");
            // Starts the compare label at a count of zero; ExecuteSeleccionarPlanCommand rewrites
            // it with the real count.
            ComparadorPlanesStr = string.Format(GetLocalizedText("CompararPlanes"), 0);
            await LoadPlanes();
            ListadoCamposOrdenacion = GetCamposOrdenacion();
            ListadoModosOrdenacion = GetModosOrdenacion();

            // Long month name from the current culture, e.g. "05 marzo 2024" under a Spanish
            // culture.
            FechaActual = DateTime.Now.ToString("dd MMMM yyyy");

            InitializeAdobe();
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

    #region Propiedades

    private IDictionary<int, string> listadoCamposOrdenacion;
    public IDictionary<int, string> ListadoCamposOrdenacion
    {
        get => listadoCamposOrdenacion;
        set
        {
            SetProperty(ref listadoCamposOrdenacion, value);
        }
    }

    private IDictionary<int, string> listadoModosOrdenacion;
    public IDictionary<int, string> ListadoModosOrdenacion
    {
        get => listadoModosOrdenacion;
        set
        {
            SetProperty(ref listadoModosOrdenacion, value);
        }
    }

    private List<PlanesItemViewModel> listadoPlanes;
    public List<PlanesItemViewModel> ListadoPlanes
    {
        get => listadoPlanes;
        set
        {
            SetProperty(ref listadoPlanes, value);
        }
    }

    private List<string> planesFiltros;
    public List<string> PlanesFiltros
    {
        get => planesFiltros;
        set
        {
            SetProperty(ref planesFiltros, value);
        }
    }

    /// <summary>
    /// Chosen sort field; keys match GetCamposOrdenacion, and ExecuteOrdenarCommand switches on
    /// them.
    /// </summary>
    private KeyValuePair<int, string>? camposOrdenacionSeleccionado;
    public KeyValuePair<int, string>? CamposOrdenacionSeleccionado
    {
        get => camposOrdenacionSeleccionado;
        set
        {
            SetProperty(ref camposOrdenacionSeleccionado, value);
            // Re-evaluates whether sorting is allowed, since CanExecuteOrdenarCommand reads this
            // value.
            OrdenarCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Chosen sort direction; key 2 means descending, and any other key sorts ascending.
    /// </summary>
    private KeyValuePair<int, string>? ordenSeleccionado;
    public KeyValuePair<int, string>? OrdenSeleccionado
    {
        get => ordenSeleccionado;
        set
        {
            SetProperty(ref ordenSeleccionado, value);
            OrdenarCommand.RaiseCanExecuteChanged();
        }
    }

    private ObservableCollection<KeyValueString> _filtrosAplicados;
    public ObservableCollection<KeyValueString> FiltrosAplicados
    {
        get => _filtrosAplicados;
        set
        {
            SetProperty(ref _filtrosAplicados, value);
        }
    }

    private string planStr;
    public string PlanStr
    {
        get => planStr;
        set
        {
            SetProperty(ref planStr, value);
            // The apply-filter command's CanExecute reads PlanesFiltros, but only this setter
            // raises the change, so PlanesFiltros must be assigned before PlanStr.
            AplicarFiltroCommand.RaiseCanExecuteChanged();
        }
    }

    private string comparadorPlanesStr;
    public string ComparadorPlanesStr
    {
        get => comparadorPlanesStr;
        set
        {
            SetProperty(ref comparadorPlanesStr, value);
            // The compare label changes every time the selection changes, so this is where the
            // compare button is enabled or disabled.
            CompararPlanesCommand.RaiseCanExecuteChanged();
        }
    }

    private bool ordenarExpanded;
    public bool OrdenarExpanded
	{
		get => ordenarExpanded;
		set
    	{
	    	SetProperty(ref ordenarExpanded,value);
    	}
	}

    private string fechaActual;
    public string FechaActual
    {
        get => fechaActual; 
        set
        {
            SetProperty(ref fechaActual, value);
        }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Uses the account-specific query when the input names an account, and otherwise lists all
    /// plans. When the response is null or empty, planesOrigen and ListadoPlanes keep their
    /// previous values.
    /// </summary>
    private async Task LoadPlanes()
	{
        GetListadoPlanesResponse result;

        IPlanesPensionesManager planesPensionesManager = Mvx.IoCProvider.Resolve<IPlanesPensionesManager>();

        if (InputParameter != null && !string.IsNullOrEmpty(InputParameter.CuentaSeleccionada))
        {
	        cuenta = InputParameter.CuentaSeleccionada;
            result = await planesPensionesManager.GetListadoPlanesCuenta(cuenta);
        }
        else
        {
	        cuenta = string.Empty;
            result = await planesPensionesManager.GetListadoPlanes();
        }

        List<SituacionCuentaPlanesDto>? response = result?.Planes?.ToList();
        if (response != null && response.Any())
		{
			planesOrigen = GetPlanesItemViewModel(response);

			ListadoPlanes = planesOrigen.ToList();
		}
    }

    /// <summary>
    /// Copies each record field by field into a new item, attaches this view model's command
    /// instances so that every item shares them, and fills localized labels and per-period returns.
    /// </summary>
    private List<PlanesItemViewModel> GetPlanesItemViewModel(List<SituacionCuentaPlanesDto> situacionCuentaPlanesDto)
	{
		var result = new List<PlanesItemViewModel>();
		foreach (var value in situacionCuentaPlanesDto)
		{
			var listValue = new PlanesItemViewModel();

			listValue.Activo = value.Activo;
			listValue.CodigoPlan = value.CodigoPlan;
			listValue.FechaCotizacion = value.FechaCotizacion;
			listValue.FechaInicioPlan = value.FechaInicioPlan;
			listValue.FechaValorLiquidativo = value.FechaValorLiquidativo;
			listValue.ImporteValorLiquidativo = value.ImporteValorLiquidativo;
			listValue.MercadoFinanciero = value.MercadoFinanciero;
			listValue.MercadoGeografico = value.MercadoGeografico;
			listValue.Nombre = value.Nombre;
			listValue.NombreAbreviado = value.NombreAbreviado;
			listValue.PlanCliente = value.PlanCliente;
			listValue.PlanTalvotixPension = value.PlanTalvotixPension;
			listValue.RentabilidadTramos = value.RentabilidadTramos;
			listValue.TipoPlan = value.TipoPlan;

			// Each getter creates its command lazily once, so all items receive the same command
			// objects.
			listValue.SeleccionarPlanCommand = SeleccionarPlanCommand;
			listValue.DatosGeneralesPlanCommand = DatosGeneralesPlanCommand;
			listValue.DownloadDocumentosFondoCommand = DownloadDocumentosPlanesCommand;
			listValue.SeleccionarAportacionPeriodicaCommand = SeleccionarAportacionPeriodicaCommand;
			listValue.SeleccionarAportacionUnicaCommand = SeleccionarAportacionUnicaCommand;
			listValue.SeleccionarTraspasoCommand = SeleccionarTraspasoCommand;
			
			listValue.TipoStr = GetLocalizedText("Tipo");
			listValue.RentabilidadStr = GetLocalizedText("Rentabilidad");
			listValue.MercadoStr = GetLocalizedText("Mercado");
			listValue.ValorLiquidativoStr = GetLocalizedText("ValorLiquidativo");
			listValue.AportacionPeriodicaStr = GetLocalizedText("AportacionPeriodica");
			listValue.AportacionUnicaStr = GetLocalizedText("AportacionUnica");
			listValue.TraspasoStr = GetLocalizedText("Traspaso");
			listValue.MasInformacion = GetLocalizedText("MasInformacion");

			// Each return period fills its own pair of properties: a label built from the period
			// dates and a value. Period types not listed here are ignored.
			foreach (var tramo in value.RentabilidadTramos)
			{
				switch (tramo.Tipo)
				{
					case TipoEjercicioResponseEnum.EjercicioInicial:
						// FechaInicioEjercicio must be exactly dd/MM/yyyy. Any other text throws
						// FormatException, which aborts Initialize and goes to
						// HandleTalvotixError. Only the year is shown, e.g. "15/03/2009" gives
						// "2009".
						var desde = DateTime.ParseExact(tramo.FechaInicioEjercicio, "dd/MM/yyyy", System.Globalization.CultureInfo.GetCultureInfo("es-ES")).ToString("yyyy");
						listValue.EjercicioInicialStr = string.Format(GetLocalizedText("EjercicioInicial"), desde);
						// A return of zero is shown as "-"; any other value is shown followed by "
						// %".
						listValue.EjercicioInicial = tramo.Rentabilidad != 0 ? $"{tramo.Rentabilidad} %" : "-";
						break;
					case TipoEjercicioResponseEnum.UltimoEjercicio:
						// Unlike the initial period, the start date is inserted as received,
						// without parsing.
						listValue.UltimoEjercicioStr = string.Format(GetLocalizedText("UltimoEjercicio"), tramo.FechaInicioEjercicio);
						listValue.UltimoEjercicio = tramo.Rentabilidad != 0 ? $"{tramo.Rentabilidad} %" : "-";
						break;
					case TipoEjercicioResponseEnum.Ultimos5Ejercicios:
						listValue.CincoUltimosStr = string.Format(GetLocalizedText("CincoUltimos"), tramo.FechaInicioEjercicio, tramo.FechaFinEjercicio);
						listValue.CincoUltimos = tramo.Rentabilidad != 0 ? $"{tramo.Rentabilidad} %" : "-";
						break;
					case TipoEjercicioResponseEnum.Ultimos10Ejercicios:
						listValue.DiezUltimosStr = string.Format(GetLocalizedText("DiezUltimos"), tramo.FechaInicioEjercicio, tramo.FechaFinEjercicio);
						listValue.DiezUltimos = tramo.Rentabilidad != 0 ? $"{tramo.Rentabilidad} %" : "-";
						break;
					case TipoEjercicioResponseEnum.Ultimos15Ejercicio:
						listValue.QuinceUltimosStr = string.Format(GetLocalizedText("QuinceUltimos"), tramo.FechaInicioEjercicio, tramo.FechaFinEjercicio);
						listValue.QuinceUltimos = tramo.Rentabilidad != 0 ? $"{tramo.Rentabilidad} %" : "-";
						break;
					case TipoEjercicioResponseEnum.Ultimos3Ejercicios:
						listValue.TresUltimosStr = string.Format(GetLocalizedText("TresUltimos"), tramo.FechaInicioEjercicio, tramo.FechaFinEjercicio);
						listValue.TresUltimos = tramo.Rentabilidad != 0 ? $"{tramo.Rentabilidad} %" : "-";
						break;
					default:
						break;
				}
			}
			result.Add(listValue);
		}

		return result;
	}

    /// <summary>
    /// Key 0 is a placeholder heading added only on Android. Keys 1 to 3 map to the sort fields
    /// used in ExecuteOrdenarCommand: type, market and net asset value.
    /// </summary>
    private IDictionary<int, string> GetCamposOrdenacion()
    {
	    var result = new Dictionary<int, string>();
	    if (App.IsAndroid())
	    {
		    result.Add(0, GetLocalizedText("Categoria"));
	    }

	    result.Add(1, GetLocalizedText("Tipo"));
	    result.Add(2, GetLocalizedText("Mercado"));
	    result.Add(3, GetLocalizedText("ValorLiquidativo"));

	    return result;
    }

    /// <summary>
    /// As with the fields, key 0 is an Android-only placeholder; key 1 is ascending and key 2
    /// descending.
    /// </summary>
    private IDictionary<int, string> GetModosOrdenacion()
    {
	    var result = new Dictionary<int, string>();
	    if (App.IsAndroid())
	    {
		    result.Add(0, GetLocalizedText("Orden"));
	    }
	    result.Add(1, GetLocalizedText("Ascendente"));
	    result.Add(2, GetLocalizedText("Descendente"));

	    return result;
    }

    /// <summary>
    /// Collapses the sort panel and resets the sort choice. On Android it selects the first entry
    /// of each list, and while that is the key 0 placeholder, sorting stays disabled. On other
    /// platforms it clears both choices.
    /// </summary>
    private void InicializarOrdenar()
    {
	    OrdenarExpanded = false;
	    if (App.IsAndroid())
	    {
		    CamposOrdenacionSeleccionado = listadoCamposOrdenacion.ElementAt(0);
		    OrdenSeleccionado = listadoModosOrdenacion.ElementAt(0);
	    }
	    else
	    {
		    CamposOrdenacionSeleccionado = null;
		    OrdenSeleccionado = null;
	    }
    }

    #endregion

    #region Commands

    public IMvxCommand<PlanesItemViewModel> SeleccionarPlanCommand => (_seleccionarPlanCommand ?? (_seleccionarPlanCommand = new MvxCommand<PlanesItemViewModel>(plan => 
    {
        ExecuteSeleccionarPlanCommand(plan);
    }, plan => CanExecuteSeleccionarPlanCommand(plan))));

    /// <summary>
    /// Toggles a plan in the comparison set. A plan that is already chosen is removed. A new plan
    /// is added only while fewer than three are chosen; a fourth is rejected and its flag is left
    /// false.
    /// </summary>
    private void ExecuteSeleccionarPlanCommand(PlanesItemViewModel plan)
    {
	    if (planesSeleccionados.Contains(plan))
	    {
		    planesSeleccionados.Remove(plan);

		    // Select is lazy, and ToList forces it to run so that the Seleccionado flag actually
		    // changes on every item with the same plan code.
		    planesOrigen.Where(f => f.CodigoPlan == plan.CodigoPlan).Select(f => f.Seleccionado = false).ToList();
	    }
	    else if (planesSeleccionados.Count < 3)
	    {
		    planesSeleccionados.Add(plan);

		    planesOrigen.Where(f => f.CodigoPlan == plan.CodigoPlan).Select(f => f.Seleccionado = true).ToList();
	    }
	    else
	    {
		    planesOrigen.Where(f => f.CodigoPlan == plan.CodigoPlan).Select(f => f.Seleccionado = false).ToList();
	    }

	    // For example, adding a second plan sets the count to 2, which enables
	    // CompararPlanesCommand through the label's setter.
	    ComparadorPlanesStr = string.Format(GetLocalizedText("CompararPlanes"), planesSeleccionados.Count());
    }

    private bool CanExecuteSeleccionarPlanCommand(PlanesItemViewModel plan)
    {
	    return plan != null;
    }

    public IMvxAsyncCommand AplicarFiltroCommand
    {
        get => aplicarFiltroCommand ?? (aplicarFiltroCommand = new MvxAsyncCommand(async () => await ExecuteAplicarFiltroCommand(), CanExecuteAplicarFiltroCommand));
    }

    /// <summary>
    /// Waits one second with IsBusy set, resets sorting, then rebuilds the visible list from the
    /// full list, keeping only plans whose code is in PlanesFiltros.
    /// </summary>
    private async Task ExecuteAplicarFiltroCommand()
	{
		try
		{
			IsBusy = true;

			await Task.Delay(1000);
			InicializarOrdenar();
			ListadoPlanes = planesOrigen.Where(p => PlanesFiltros.Contains(p.CodigoPlan)).ToList();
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

    private bool CanExecuteAplicarFiltroCommand()
	{
		return PlanesFiltros != null && PlanesFiltros.Count > 0;
	}
    
    public IMvxAsyncCommand<KeyValueString> EliminarFiltroCommand
    {
        get => _eliminarFiltroCommand ?? (_eliminarFiltroCommand = new MvxAsyncCommand<KeyValueString>(async (filtro) => await ExecuteEliminarFiltroCommand(filtro)));
    }

    /// <summary>
    /// Ignores its argument and clears every filter. Setting PlanStr after emptying PlanesFiltros
    /// disables the apply command again, and the full list is restored unsorted.
    /// </summary>
    private async Task ExecuteEliminarFiltroCommand(KeyValueString eliminarFiltro)
    {
        try
        {
	        PlanesFiltros = new List<string>();
            FiltrosAplicados = null;
			PlanStr = string.Empty;
			InicializarOrdenar();
            ListadoPlanes = planesOrigen.ToList();
        }
        catch (Exception ex)
        {
	        await HandleTalvotixError(ex);
        }
    }

	public IMvxAsyncCommand<PlanesItemViewModel> FiltrarPlanCommand
	{
		get => _filtrarPlanCommand ?? (_filtrarPlanCommand = new MvxAsyncCommand<PlanesItemViewModel>(plan => ExecuteFiltrarPlanCommand(plan)));
	}

	/// <summary>
	/// Opens the plan picker with the current filter codes and waits for the list of codes it
	/// returns. It only records the choice and a summary chip; the list itself changes when
	/// AplicarFiltroCommand runs.
	/// </summary>
	private async Task ExecuteFiltrarPlanCommand(PlanesItemViewModel plan)
	{
		var wizardParams = new ComparadorPlanesSeleccionarViewModelArgs
		{
			IsAllSeleccionables = true,
			PlanesFiltros = PlanesFiltros
		};

		var filtros = await _navigationService.Navigate<ComparadorPlanesSeleccionarViewModel, ComparadorPlanesSeleccionarViewModelArgs, List<string>>(wizardParams);

		var _planesFiltros = filtros;
		if (_planesFiltros != null && _planesFiltros.Any())
		{
			PlanesFiltros = _planesFiltros;
            if (_planesFiltros.Count == 1)
			{
				// For a single code, the summary is that plan's name, or null when no plan in the
				// full list has the code.
				PlanStr = planesOrigen.Where(f => f.CodigoPlan == _planesFiltros[0]).Select(f => f.Nombre).FirstOrDefault();
			}
			else
			{
				// For several codes, the summary is the localized count text, e.g. 3 codes give
				// that text formatted with 3.
				PlanStr = string.Format(GetLocalizedText("ElementosSeleccionados"), _planesFiltros.Count());
			}
            

            // The summary is shown as a single applied-filter chip with key "0", whatever the
            // number of codes.
            FiltrosAplicados = new ObservableCollection<KeyValueString>() { new KeyValueString() { Key = "0", Value = PlanStr } };
		}
		else
		{
			_planesFiltros = PlanesFiltros;
		}
	}

	public IMvxCommand CompararPlanesCommand
    {
	    get => compararPlanesCommand ?? (compararPlanesCommand = new MvxCommand(ExecuteCompararPlanesCommand,CanExecuteCompararPlanesCommand));
    }
    
    /// <summary>
    /// CanExecuteCompararPlanesCommand guarantees at least two chosen plans, so indexes 0 and 1
    /// exist; the third plan is passed only when three are chosen.
    /// </summary>
    private void ExecuteCompararPlanesCommand()
    {
		var planSeleccionadoUno = planesSeleccionados[0];
		var planSeleccionadoDos = planesSeleccionados[1];
		var planSeleccionadoTres = planesSeleccionados.Count() == 3 ? planesSeleccionados[2] : null;

		var wizardParams = new ComparadorPlanesViewModelArgs();
		if (planSeleccionadoUno != null)
		{
			wizardParams.PlanUnoSeleccionado = planSeleccionadoUno;
		}
		if (planSeleccionadoDos != null)
		{
			wizardParams.PlanDosSeleccionado = planSeleccionadoDos;
		}
		if (planSeleccionadoTres != null)
		{
			wizardParams.PlanTresSeleccionado = planSeleccionadoTres;
		}

		// The navigation is not awaited, so the comparison analytics event is recorded right after
		// navigation starts.
		_ = _navigationService.Navigate<ComparadorPlanesViewModel, ComparadorPlanesViewModelArgs>(wizardParams);

		CompararPlanesAdobe();
    }

    private bool CanExecuteCompararPlanesCommand()
    {
	    return planesSeleccionados != null && planesSeleccionados.Count > 1;
    }

    public IMvxCommand<KeyValuePair<int, string>> SeleccionarOrdenarCommand
    {
        get => seleccionarOrdenarCommand ?? (seleccionarOrdenarCommand = new MvxCommand<KeyValuePair<int, string>>(async (orden) => await ExecuteSeleccionarOrdenarCommand(orden)));
    }

    /// <summary>
    /// Despite its name, this sets the sort direction, not the field.
    /// </summary>
    private async Task ExecuteSeleccionarOrdenarCommand(KeyValuePair<int, string> orden)
    {
        try
        {
	        OrdenSeleccionado = orden;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
     }
    
    public IMvxCommand<KeyValuePair<int, string>> SeleccionarModoOrdenacionCommand
    {
        get => seleccionarModoOrdenacionCommand ?? (seleccionarModoOrdenacionCommand = new MvxCommand<KeyValuePair<int, string>>(async (modo) => await ExecuteSeleccionarModoOrdenacionCommand(modo)));
    }

    /// <summary>
    /// Despite its name, this sets the sort field, not the direction.
    /// </summary>
    private async Task ExecuteSeleccionarModoOrdenacionCommand(KeyValuePair<int, string> modo)
    {
        try
        {
			CamposOrdenacionSeleccionado = modo;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    public IMvxCommand OrdenarExpandibleCommand
    {
	    get => ordenarExpandibleCommand ?? (ordenarExpandibleCommand = new MvxCommand(ExecuteOrdenarExpandibleCommand));
    }

    private void ExecuteOrdenarExpandibleCommand()
    {
	    OrdenarExpanded = !OrdenarExpanded;
    }

	public IMvxAsyncCommand OrdenarCommand
    {
        get => ordenarCommand ?? (ordenarCommand = new MvxAsyncCommand(async () => await ExecuteOrdenarCommand(), CanExecuteOrdenarCommand));
    }

    /// <summary>
    /// Sorts the currently visible list, so an active filter is kept. For example, field key 3 with
    /// direction key 2 puts the highest net asset value first; any other direction sorts ascending.
    /// A field outside 1 to 3 leaves the order unchanged, but the sort analytics event is still
    /// recorded.
    /// </summary>
    private async Task ExecuteOrdenarCommand()
    {
        try
        {
            IsBusy = true;

            await Task.Delay(1000);

            switch (CamposOrdenacionSeleccionado?.Key)
            {
	            case 1:
					if (OrdenSeleccionado?.Key == 2)
						ListadoPlanes = ListadoPlanes.OrderByDescending(f => f.TipoPlan).ToList();
					else
						ListadoPlanes = ListadoPlanes.OrderBy(f => f.TipoPlan).ToList();
		            break;
	            case 2:
					if (OrdenSeleccionado?.Key == 2)
						ListadoPlanes = ListadoPlanes.OrderByDescending(f => f.MercadoFinanciero).ToList();
					else
						ListadoPlanes = ListadoPlanes.OrderBy(f => f.MercadoFinanciero).ToList();
		            break;
	            case 3:
					if (OrdenSeleccionado?.Key == 2)
						ListadoPlanes = ListadoPlanes.OrderByDescending(f => f.ImporteValorLiquidativo).ToList();
					else
						ListadoPlanes = ListadoPlanes.OrderBy(f => f.ImporteValorLiquidativo).ToList();
		            break;
                default:
	                break;
            }

            OrdenarAdobe();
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

    private bool CanExecuteOrdenarCommand()
    {
        // Both choices must exist and have keys above 0, so a null choice or the Android key 0
        // placeholder keeps sorting disabled.
        return CamposOrdenacionSeleccionado != null && CamposOrdenacionSeleccionado?.Key > 0 && OrdenSeleccionado != null && OrdenSeleccionado?.Key > 0;
    }

	public IMvxAsyncCommand<PlanesItemViewModel> SeleccionarAportacionPeriodicaCommand
	{
		get => seleccionarAportacionPeriodicaCommand ?? (seleccionarAportacionPeriodicaCommand = new MvxAsyncCommand<PlanesItemViewModel>(async (plan) => await ExecuteSeleccionarAportacionPeriodicaCommand(plan), plan => CanExecuteSeleccionarAportacionPeriodicaCommand(plan)));
	}

	/// <summary>
	/// Opens the periodic contribution wizard for the plan's code, adding the account when one was
	/// selected on entry.
	/// </summary>
	private async Task ExecuteSeleccionarAportacionPeriodicaCommand(PlanesItemViewModel plan)
	{
		var wizardParams = new AportacionPeriodicaPensionesViewModelArgs
		{
			PlanPensionesSeleccionado = plan.CodigoPlan,
		};

		if (!string.IsNullOrEmpty(cuenta))
			wizardParams.CuentaSeleccionada = cuenta;

		await _navigationService.Navigate<AportacionPeriodicaPensionesViewModel, AportacionPeriodicaPensionesViewModelArgs>(wizardParams);
	}

	private bool CanExecuteSeleccionarAportacionPeriodicaCommand(PlanesItemViewModel plan)
	{
		return true;
	}

	public IMvxAsyncCommand<PlanesItemViewModel> SeleccionarAportacionUnicaCommand
	{
		get => seleccionarAportacionUnicaCommand ?? (seleccionarAportacionUnicaCommand = new MvxAsyncCommand<PlanesItemViewModel>(async (plan) => await ExecuteSeleccionarAportacionUnicaCommand(plan), plan => CanExecuteSeleccionarAportacionUnicaCommand(plan)));
	}

	/// <summary>
	/// Same pattern as the periodic contribution, but opens the one-off contribution wizard.
	/// </summary>
	private async Task ExecuteSeleccionarAportacionUnicaCommand(PlanesItemViewModel plan)
	{
		var wizardParams = new AportacionExtraordinariaPensionesViewModelArgs
		{
			PlanPensionesSeleccionado = plan.CodigoPlan,
		};

		if (!string.IsNullOrEmpty(cuenta))
			wizardParams.CuentaSeleccionada = cuenta;

		await _navigationService.Navigate<AportacionExtraordinariaPensionesViewModel, AportacionExtraordinariaPensionesViewModelArgs>(wizardParams);
	}

	private bool CanExecuteSeleccionarAportacionUnicaCommand(PlanesItemViewModel plan)
	{
		return true;
	}

	public IMvxAsyncCommand<PlanesItemViewModel> SeleccionarTraspasoCommand
	{
		get => seleccionTraspasoCommand ?? (seleccionTraspasoCommand = new MvxAsyncCommand<PlanesItemViewModel>(
			async (plan) => await ExecuteSeleccionarTraspasoCommand(plan),
			plan => CanExecuteSeleccionarTraspasoCommand(plan)));
	}

	private async Task ExecuteSeleccionarTraspasoCommand(PlanesItemViewModel plan)
	{
		var wizardParams = new TraspasoInternoPensionesViewModelArgs
		{
			PlanPensionesSeleccionado = plan.CodigoPlan,
		};

		if (!string.IsNullOrEmpty(cuenta))
			wizardParams.CuentaSeleccionada = cuenta;

		await _navigationService.Navigate<TraspasoInternoPensionesViewModel, TraspasoInternoPensionesViewModelArgs>(wizardParams);
	}

	private bool CanExecuteSeleccionarTraspasoCommand(PlanesItemViewModel plan)
	{
		// A transfer is offered only for non-null plans marked as belonging to the client.
		return (plan != null && plan.PlanCliente);
	}

	public IMvxAsyncCommand<PlanesItemViewModel> DatosGeneralesPlanCommand
	{
		get => datosGeneralesPlanCommand ?? (datosGeneralesPlanCommand = 
			new MvxAsyncCommand<PlanesItemViewModel>(async (plan) => await ExecuteDatosGeneralesPlanCommand(plan)));
	}

	/// <summary>
	/// Opens the plan detail screen with the whole item, so the detail view receives the same
	/// instance this list shows.
	/// </summary>
	private async Task ExecuteDatosGeneralesPlanCommand(PlanesItemViewModel plan)
	{
		try
		{
			var wizardParams = new BuscadorPlanesDatosGeneralesViewModelArgs
			{
				Plan = plan,
			};

			await _navigationService.Navigate<BuscadorPlanesDatosGeneralesViewModel, BuscadorPlanesDatosGeneralesViewModelArgs>(wizardParams);
		}
		catch (Exception ex)
		{
			await HandleTalvotixError(ex);
		}
	}

	public IMvxAsyncCommand<PlanesItemViewModel> DownloadDocumentosPlanesCommand
	{
		get => downloadDocumentosPlanesCommand ?? (downloadDocumentosPlanesCommand = 
			new MvxAsyncCommand<PlanesItemViewModel>(async (plan) => await ExecuteDownloadDocumentosPlanesCommand(plan)));
	}

	/// <summary>
	/// Opens the regulatory documents screen, passing only the plan's code and name.
	/// </summary>
	private async Task ExecuteDownloadDocumentosPlanesCommand(PlanesItemViewModel plan)
	{
		try
		{
			var wizardParams = new BuscadorPlanesInformacionReglamentariaViewModelArgs
			{
				CodigoPlan = plan.CodigoPlan,
				Nombre = plan.Nombre,
			};

			await _navigationService.Navigate<BuscadorPlanesInformacionReglamentariaViewModel, BuscadorPlanesInformacionReglamentariaViewModelArgs>(wizardParams);
		}
		catch (Exception ex)
		{
			await HandleTalvotixError(ex);
		}
	}

	public IMvxAsyncCommand InfoCommand
	{
		get => infoCommand ?? (infoCommand = new MvxAsyncCommand(async () => await ExecuteInfoCommand()));
	}

	/// <summary>
	/// Shows a fixed informational alert with localized title, message and button text.
	/// </summary>
	private async Task ExecuteInfoCommand()
	{
		await _navigationService.ShowAlertDialogAsync(GetLocalizedText("Info"), GetLocalizedText("ValorCotizacion"), GetLocalizedSharedText("Ok"));
	}

    #endregion

    #region Adobe
    /// <summary>
	/// Inicialización de métricas Adobe
	/// </summary>
	private void InitializeAdobe()
    {
	    // Records the screen-view analytics state for the search screen; the empty subsection
	    // slots are passed as empty strings.
	    var builder = new AdobeAnalyticsService.DataLayerBuilder();
	    TrackState(builder.WithSubsections("planes de pensiones", "buscador", "", "", "", "")
		    .WithProductType("planes de pensiones")
		    .WithProductArea("particulares")
		    .WithProcessType("operativa cliente")
		    .WithProcessOrigin("contratar productos").Build());
    }


    /// <summary>
    /// Ordenar métricas Adobe
    /// </summary>
    private void OrdenarAdobe()
    {
	    // Records the sort event with a label built from the current sort choice.
	    var builder = new AdobeAnalyticsService.DataLayerBuilder();
	    TrackState(builder.WithSubsections("planes de pensiones", "buscador", "", "", "", "")
		    .WithProductType("planes de pensiones")
		    .WithProductArea("particulares")
		    .WithProcessType("operativa cliente")
		    .WithEventCategory("Herramientas")
		    .WithEventAction("ordenar-resultados")
		    .WithEventLabel(GetParametrosOrdenacionAdobe())
		    .WithEvent("event33").Build());
    }

    /// <summary>
	/// Comparar planes métricas Adobe
	/// </summary>
	private void CompararPlanesAdobe()
    {
	    // Records the comparison event with a label listing the chosen plan names.
	    var builder = new AdobeAnalyticsService.DataLayerBuilder();
	    TrackState(builder.WithSubsections("planes de pensiones", "buscador", "", "", "", "")
		    .WithProductType("planes de pensiones")
		    .WithProductArea("particulares")
		    .WithProcessType("operativa cliente")
		    .WithEventCategory("comparador-planes")
		    .WithEventAction("comparar")
		    .WithEventLabel(GetPlanesseleccionadosAdobe())
		    .WithEvent("event37").Build());
    }

    /// <summary>
    /// Builds "&lt;field&gt; (&lt;direction&gt;)" from the two localized texts, or returns an empty
    /// string when no field is chosen.
    /// </summary>
    private string GetParametrosOrdenacionAdobe()
	{
		var value = new StringBuilder();

		if (CamposOrdenacionSeleccionado != null)
		{
			value.Append($"{CamposOrdenacionSeleccionado.Value} ({OrdenSeleccionado.Value})");
		}

		return value.ToString();
	}

	/// <summary>
	/// Appends each chosen plan's name followed by a colon, e.g. plans named A and B give "A:B:".
	/// </summary>
	private string GetPlanesseleccionadosAdobe()
	{
		var value = new StringBuilder();

		foreach (PlanesItemViewModel plan in planesSeleccionados)
		{
			value.Append($"{plan.Nombre}:");
		}

		return value.ToString();
	}
    #endregion
}

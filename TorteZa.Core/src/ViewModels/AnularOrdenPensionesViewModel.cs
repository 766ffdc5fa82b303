/*
 * Runs the first step of the cancel-pension-order wizard: the user picks a pension plan account,
 * then one of its cancellable orders, then continues to the detail step. Initialize loads the
 * accounts and, if there are none, shows an alert and closes. Choosing an account resets the order
 * list and checks through ComprobarPlanesPensionesPensumo that the account may be operated; only
 * then are its orders loaded, grouped by date. Either list can be preselected automatically, when
 * it holds a single entry or when the arguments name an account number or order Id. The shared
 * _flat analytics object is set up in Initialize, enriched when an order is chosen and passed on
 * to the next step.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using ILocalizationService = TorteZa.Core.Services.ILocalizationService;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Places this step under OperativasViewModel and shows it in the current child view.
/// </summary>
[BindViewModelToView(typeof(AnularOrdenPensionesViewModelArgs))]
[ParentViewModelType(typeof(OperativasViewModel))]
[ShowAsStep(UseCurrentChildView = true)]

public class AnularOrdenPensionesViewModelArgs : BaseViewModelArgs
{
    /// <summary>
    /// Account number to preselect when there is more than one account; ignored if no account has
    /// this Numero.
    /// </summary>
    public string CuentaSeleccionada { get; set; }
    /// <summary>
    /// Order Id to preselect among the loaded orders, compared with OrdenPensionesListItem.Id.
    /// </summary>
    public string OrdenSeleccionada { get; set; }
}

public class AnularOrdenPensionesViewModel : BaseWizardViewModel<AnularOrdenPensionesViewModelArgs>
{
    /// <summary>
    /// Analytics context handed to the next step; it defaults to one with ProcessOrigin "menu
    /// operativas" when the caller sends none.
    /// </summary>
    private PropiedadesFlat _flat;
    private IPlanesPensionesManager _planesPensionesManager;

    private List<CuentasPlanPensionesItemViewModel> _CuentasPlanPensiones;
    private CuentasPlanPensionesItemViewModel _CuentaPlanPensionesSeleccionada;
    private ObservableCollection<ItemGroup<OrdenPensionesListItem>> _ordenes;
    private OrdenPensionesListItem _ordenSeleccionada;

    /// <summary>
    /// The setters of the two expanded flags keep them mutually exclusive, so at most one section
    /// is open at a time.
    /// </summary>
    private bool _CuentasPlanPensionesExpanded;
    private bool _OrdenesExpanded;

    private bool _CuentasPlanPensionesEnabled;
    private bool _OrdenesEnabled;


    public AnularOrdenPensionesViewModel()
    {
        _planesPensionesManager = Mvx.IoCProvider.Resolve<IPlanesPensionesManager>();
    }

    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;

            Title = GetLocalizedText("Title");
            

            // Must be set before LoadCuentas, because an order selected automatically during
            // loading writes into _flat.
            _flat = InputParameter?.Flat ?? new PropiedadesFlat { ProcessOrigin = "menu operativas" };

            CuentasPlanPensionesExpanded = true;
            
            // With exactly one account, this call also selects it and loads its orders before
            // returning.
            await LoadCuentas();

            // An empty account list shows an alert and closes this view model, so the start event
            // below is never tracked.
            if (CuentasPlanPensiones == null || (CuentasPlanPensiones != null && CuentasPlanPensiones.Count() == 0))
            {
                await _navigationService.ShowAlertDialogAsync("", "Operación no disponible", "Ok");
                await _navigationService.Close(this);
                return;
            }

            RegistrarInicioAnularOrdenFlat();
        }
        catch (Exception ex)
        {
            // Errors from fetching or mapping the accounts land here; the selection commands catch
            // their own errors.
            await HandleTalvotixError(ex);
        }
        finally
        {
            IsBusy = false;
        }

    }

    /// <summary>
    /// Requests only products of type Inversion_PLANES_PENSION; a null PlanesPension maps to an
    /// empty list, not null.
    /// </summary>
    private async Task LoadCuentas()
    {
        CuentasPlanPensiones = MappintCuentasPlanPensiones(
            (await Mvx.IoCProvider.Resolve<IPosicionGlobalManager>().ObtenerProductosPorTipo(
                new string[] { "Inversion_PLANES_PENSION" })
            ).Inversion.PlanesPension
        );

        if (CuentasPlanPensiones != null && CuentasPlanPensiones.Any())
        {
            // A single account is selected and advanced at once, so the user starts directly in
            // the orders section.
            if (CuentasPlanPensiones.Count() == 1)
            {
                await SeleccionarCuentaPlanPensionesCommand.ExecuteAsync(CuentasPlanPensiones[0]);
                await SiguienteCuentasPlanPensionesCommand.ExecuteAsync();
            }
            else if (!string.IsNullOrEmpty(InputParameter?.CuentaSeleccionada))
            {
                // Otherwise the argument is matched against Numero; if nothing matches, nothing is
                // selected and the user chooses manually.
                var cuenta = CuentasPlanPensiones
                    ?.Where(c => c.Numero == InputParameter.CuentaSeleccionada)
                    .FirstOrDefault();

                if (cuenta != null)
                {
                    await SeleccionarCuentaPlanPensionesCommand.ExecuteAsync(cuenta);
                    await SiguienteCuentasPlanPensionesCommand.ExecuteAsync();
                }
            }
        }
    }

    /// <summary>
    /// Builds one item per DTO in source order; null or empty input gives an empty list. Saldo is
    /// converted to double and labelled with the euro sign.
    /// </summary>
    private List<CuentasPlanPensionesItemViewModel> MappintCuentasPlanPensiones(
        IEnumerable<PosicionGlobalCuentaPerfiladaDto> cuentasPlanPensiones)
    {
        var cuentasPlanPensionesViewModel = new List<CuentasPlanPensionesItemViewModel>();

        if (cuentasPlanPensiones != null && cuentasPlanPensiones.Any())
        {
            foreach (var plan in cuentasPlanPensiones)
            {
                var cuentasPlanPensionesItemViewModel = new CuentasPlanPensionesItemViewModel()
                {
                    Nombre = plan.NombreProducto,
                    Alias = plan.Alias,
                    Numero = plan.Numero,
                    Saldo = new AmountViewModel(Convert.ToDouble(plan.Saldo), "€")
                };

                cuentasPlanPensionesViewModel.Add(cuentasPlanPensionesItemViewModel);
            }
        }

        return cuentasPlanPensionesViewModel;
    }

    public List<CuentasPlanPensionesItemViewModel> CuentasPlanPensiones
    {
        get => _CuentasPlanPensiones;
        set => SetProperty(ref _CuentasPlanPensiones, value);
    }


    /// <summary>
    /// Changing the selection refreshes both commands that depend on it, so clearing it disables
    /// Siguiente and Continuar.
    /// </summary>
    public CuentasPlanPensionesItemViewModel CuentaPlanPensionesSeleccionada
    {
        get => _CuentaPlanPensionesSeleccionada;
        set
        {
            SetProperty(ref _CuentaPlanPensionesSeleccionada, value);
            SiguienteCuentasPlanPensionesCommand.RaiseCanExecuteChanged();
            ContinuarCommand.RaiseCanExecuteChanged();
        }
    }


    #region Commands

    private IMvxAsyncCommand<CuentasPlanPensionesItemViewModel> _seleccionarCuentaPlanPensionesCommand;
    public IMvxAsyncCommand<CuentasPlanPensionesItemViewModel> SeleccionarCuentaPlanPensionesCommand =>
        _seleccionarCuentaPlanPensionesCommand ??= new MvxAsyncCommand<CuentasPlanPensionesItemViewModel>(async (CuentasPlanPensionesItemViewModel cuenta) => await ExecuteSeleccionarCuentaPlanPensionesCommand(cuenta), (CuentasPlanPensionesItemViewModel cuenta) => CanExecuteSeleccionarCuentaPlanPensionesCommand());

    private async Task ExecuteSeleccionarCuentaPlanPensionesCommand(CuentasPlanPensionesItemViewModel cuenta)
    {
        try
        {
            // Reference comparison: tapping the account that is already selected does nothing, so
            // its loaded orders are kept.
            if (CuentaPlanPensionesSeleccionada != cuenta)
            {
                //Quitar la selección de las anteriores y aplicarla a la seleccionada
                foreach (var item in CuentasPlanPensiones)
                {
                    // Flags are set by matching Numero, so the items sharing the chosen number end
                    // up marked and all others are cleared.
                    if (item.Numero == cuenta.Numero)
                    {
                        item.Seleccionada = true;
                    }
                    else
                    {
                        item.Seleccionada = false;
                    }
                }

                cuenta.Seleccionada = true;

                CuentaPlanPensionesSeleccionada = cuenta;

                // A new account makes the previous orders invalid: the order, the list and the
                // section's enabled state are cleared, and the Ordenes setter shows the no-data
                // text.
                ResetCampos();
            }
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false);
        }
    }

    private bool CanExecuteSeleccionarCuentaPlanPensionesCommand()
    {
        return true;
    }

    private void ResetCampos()
    {
        OrdenSeleccionada = null;
        Ordenes = null;

        OrdenesEnabled = false;
    }


    private IMvxAsyncCommand _siguienteCuentasPlanPensionesCommand;
    public IMvxAsyncCommand SiguienteCuentasPlanPensionesCommand =>
        _siguienteCuentasPlanPensionesCommand ??= new MvxAsyncCommand(
            async () => await ExecuteSiguienteCuentasPlanPensionesCommand(),
        () => CanExecuteSiguienteCuentasPlanPensionesCommand());

    private async Task ExecuteSiguienteCuentasPlanPensionesCommand()
    {
        try
        {
            IsBusy = true;

            // Orders load only if the account passes the check; otherwise the check has already
            // shown an alert and cleared the selection.
            bool planOperable = await ComprobarPlanesPensionesPensumo();

            if (planOperable)
            {
                //Obtenemos las ordenes anulables
                await LoadOrdenes();

                // Enables and opens the orders section, which through the OrdenesExpanded setter
                // collapses the accounts section.
                OrdenesEnabled = OrdenesExpanded = true;
            }
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private bool CanExecuteSiguienteCuentasPlanPensionesCommand()
    {
        // Both the operability check and LoadOrdenes read Numero from this selection, so it must
        // not be null.
        return CuentaPlanPensionesSeleccionada != null;
    }

    private async Task LoadOrdenes()
    {
        // Asks for the orders that can be cancelled for the selected account's number.
        GetOrdenesRequest request = new GetOrdenesRequest()
        {
            Cuenta = CuentaPlanPensionesSeleccionada.Numero
        };

        var ordenes = await Mvx.IoCProvider.Resolve<IPlanesPensionesManager>().GetOrdenesAnulables(request);

        ObservableCollection<ItemGroup<OrdenPensionesListItem>> items = null;

        //Agrupamos las ordenes por fecha
        ILocalizationService ls = Mvx.IoCProvider.Resolve<ILocalizationService>();
        IFormatProvider formatProvider = new CultureInfo(ls.GetCurrentCulture());

        // Groups by the operation date written as day, abbreviated month and two-digit year in the
        // app's current culture, upper-cased with dots removed. That text is both the grouping key
        // and the group header, so orders from the same calendar day share a group whatever their
        // time.
        var disponiblesPlanesGrupo = ordenes
            ?.GroupBy(m => m.FechaOperacionDateTime.ToString("dd MMM yy", formatProvider).ToUpper()
                .Replace(".", "")
            );

        //Si hay resultados los asignamos
        if (disponiblesPlanesGrupo != null && disponiblesPlanesGrupo.Any())
        {
            // A null or empty response leaves items null, which the Ordenes setter turns into the
            // no-data text; every group is created with 0 as its first argument.
            items = new ObservableCollection<ItemGroup<OrdenPensionesListItem>>(
                disponiblesPlanesGrupo?.Select(m => new ItemGroup<OrdenPensionesListItem>(0, m.Key, m.AsEnumerable()))
            );
        }

        Ordenes = items;

        OrdenPensionesListItem ordenTemp = null;
        OrdenPensionesListItem ordenEncontradaEnLaSeccion = null;

        //Si solo hay una orden seleccionamos por defecto esa orden, solo hay una si al filtrar ha devuelto solo 1
        if (Ordenes != null
            && Ordenes.Count() == 1
            && Ordenes.FirstOrDefault()
                .Count() == 1)
        {
             // Auto-selects only when there is one group holding one order; one group with two
             // orders still waits for the user.
             SeleccionarOrdenCommand.Execute(Ordenes.FirstOrDefault().ElementAt(0));
        }
        else if (Ordenes != null && !string.IsNullOrEmpty(InputParameter?.OrdenSeleccionada))
        {
            //Buscamos en todas las ordenes si se ha seleccionado una
            foreach (var grupo in Ordenes)
            {
                if (grupo != null && grupo.Any())
                {
                    // Every group is searched, so if the Id appeared in more than one group, the
                    // last match found is the one selected.
                    ordenEncontradaEnLaSeccion = grupo
                        ?.Where(c => c.Id == InputParameter.OrdenSeleccionada)
                        .FirstOrDefault();

                    if (ordenEncontradaEnLaSeccion != null)
                    {
                        ordenTemp = ordenEncontradaEnLaSeccion;
                    }
                }
            }

            // If no group holds the Id, nothing is selected and the orders section stays open for
            // a manual choice.
            if (ordenTemp != null)
            {
                await SeleccionarOrdenCommand.ExecuteAsync(ordenTemp);
            }


        }
    }

    /// <summary>
    /// Comprueba si el plan de pensiones seleccionado es operativo en pensumo
    /// </summary>
    /// <returns>True si el plan es operativo</returns>
    private async Task<bool> ComprobarPlanesPensionesPensumo()
    {
        // Fetches the plans of the selected account; the account is refused if any of them is a
        // client plan whose CodigoPlan starts with the fixed prefix below.
        var respuesta =
               await _planesPensionesManager.GetListadoPlanesCuenta(CuentaPlanPensionesSeleccionada.Numero, true);

        if (respuesta.Planes
            .Any(p => p.PlanCliente && p.CodigoPlan.StartsWith("0360003338")))
        {
            await _navigationService.ShowAlertDialogAsync("Esta cuenta de planes no es operable",
                "Lo sentimos", null);
            // Clearing the selection disables Siguiente and Continuar through the property setter.
            CuentaPlanPensionesSeleccionada = null;
            return false;
        }

        return true;
    }

    public ObservableCollection<ItemGroup<OrdenPensionesListItem>> Ordenes
    {
        get => _ordenes;
        set
        {
            SetProperty(ref _ordenes, value);

            // NoDataStr follows the list: null or empty shows the localized message, and any
            // groups clear it.
            if (value is null || !value.Any())
            {
                NoDataStr = GetLocalizedText("NoDataStr");
            }
            else
            {
                NoDataStr = null;
            }
        }
    }

    public OrdenPensionesListItem OrdenSeleccionada
    {
        get => _ordenSeleccionada;
        set
        {
            // Continuar also depends on the order, so its availability is refreshed here.
            SetProperty(ref _ordenSeleccionada, value);

            ContinuarCommand.RaiseCanExecuteChanged();
        }
    }

    private IMvxAsyncCommand<OrdenPensionesListItem> _seleccionarOrdenCommand;

    public IMvxAsyncCommand<OrdenPensionesListItem> SeleccionarOrdenCommand =>
        _seleccionarOrdenCommand ??= new MvxAsyncCommand<OrdenPensionesListItem>(
            async (OrdenPensionesListItem cuenta) => await ExecuteSeleccionarOrdenCommand(cuenta),
            (OrdenPensionesListItem cuenta) => CanExecuteSeleccionarOrdenCommand());

    private async Task ExecuteSeleccionarOrdenCommand(OrdenPensionesListItem orden)
    {
        try
        {
            // Same reference check as for accounts: picking the current order again neither resets
            // flags nor sends analytics again.
            if (OrdenSeleccionada != orden)
            {
                //Quitar la selección de las anteriores y aplicarla a la seleccionada
                foreach (var grupo in Ordenes)
                {
                    if (grupo != null && grupo.Any())
                    {
                        foreach (OrdenPensionesListItem item in grupo)
                        {
                            // Flags are matched by Id across all groups, so an earlier choice in
                            // another date group is unmarked.
                            if (item.Id == orden.Id)
                            {
                                item.Seleccionada = true;
                            }
                            else
                            {
                                item.Seleccionada = false;
                            }
                        }
                    }
                }

                orden.Seleccionada = true;

                OrdenSeleccionada = orden;

                // Collapses the orders section once an order is chosen.
                OrdenesExpanded = false;
                
                RegistrarSeleccionOrdenFlat();
            }
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false);
        }
    }

    private bool CanExecuteSeleccionarOrdenCommand()
    {
        return true;
    }

    /// <summary>
    /// Opening accounts closes orders, but closing accounts leaves orders as they are. The two
    /// setters cannot loop: for example, OrdenesExpanded = true sets this property to false, and a
    /// false value triggers nothing further.
    /// </summary>
    public bool CuentasPlanPensionesExpanded
    {
        get => _CuentasPlanPensionesExpanded;
        set
        {
            SetProperty(ref _CuentasPlanPensionesExpanded, value);
            if (value)
            {
                OrdenesExpanded = false;
            }
        }
    }

    public bool OrdenesExpanded
    {
        get => _OrdenesExpanded;
        set
        {
            SetProperty(ref _OrdenesExpanded, value);
            if (value)
            {
                CuentasPlanPensionesExpanded = false;
            }
        }
    }

    public bool CuentasPlanPensionesEnabled
    {
        get => _CuentasPlanPensionesEnabled;
        set
        {
            SetProperty(ref _CuentasPlanPensionesEnabled, value);
        }
    }

    public bool OrdenesEnabled
    {
        get => _OrdenesEnabled;
        set
        {
            SetProperty(ref _OrdenesEnabled, value);
        }
    }

    #endregion




    #region Commands

    private IMvxAsyncCommand _continuarCommand;
    public IMvxAsyncCommand ContinuarCommand =>
        _continuarCommand ??= new MvxAsyncCommand(
            async () => await ExecuteContinuarCommand(),
        () => CanExecuteContinuarCommand());


    private async Task ExecuteContinuarCommand()
    {
        try
        {
            IsBusy = true;


            // Passes the selected order and account objects, plus the shared _flat, to the detail
            // step.
            var args = new AnularOrdenPensionesDetalleViewModelArgs()
            {
                OrdenSeleccionada = this.OrdenSeleccionada,
                CuentaSeleccionada = this.CuentaPlanPensionesSeleccionada,
                Flat = _flat

            };

            await _navigationService.Navigate<AnularOrdenPensionesDetalleViewModel, AnularOrdenPensionesDetalleViewModelArgs>(args);
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private bool CanExecuteContinuarCommand()
    {
        // Both selections are needed; each of their setters raises CanExecuteChanged, so bound
        // buttons update.
        return CuentaPlanPensionesSeleccionada != null && OrdenSeleccionada != null;
    }


  #endregion

   
    #region Analytics
    public override Dictionary<string, string> GenerarDataLayer()
    {
        // Returns no data layer; this view model sends its analytics through TrackState in the two
        // methods below.
        return null;
    }

    private void RegistrarInicioAnularOrdenFlat()
    {
        // Step 1 event, sent once at least one account is loaded, using the transaction id and
        // origin from _flat.
        var dataLayer = new DataLayerBuilder()
            .WithSubsections("planes de pensiones", "anular orden", "1 seleccion cuenta", "", "", "")
            .WithProductType("planes de pensiones")
            .WithProductCode("")
            .WithTransactionID(_flat?.TransactionId)
            .WithProcessStep("1")
            .WithProcessType("operativa cliente")
            .WithProcessName("anular orden")
            .WithProcessStatus("iniciado")
            .WithProcessOrigin(_flat?.ProcessOrigin)
            .WithEvent(1, _flat?.TransactionId)
            .Build();

        TrackState(dataLayer);
    }

    private void RegistrarSeleccionOrdenFlat()
    {
        // Stores the chosen order's amount as a culture-formatted number with two decimals (1500
        // becomes "1,500.00" under an English culture) and its name in _flat, which travels with
        // the arguments to the detail step.
        _flat.ProcessQuantity = OrdenSeleccionada?.Importe?.AmountValue.ToString("N2");
        _flat.ProductName = OrdenSeleccionada?.Nombre;
        
        // Step 2 event, marked as in progress, reusing the transaction id and origin from step 1.
        var dataLayer = new DataLayerBuilder()
            .WithSubsections("planes de pensiones", "anular orden", "2 seleccion orden", "", "", "")
            .WithProductType("planes de pensiones")
            .WithProductName(_flat?.ProductName)
            .WithProductCode(_flat?.ProductCode)
            .WithTransactionID(_flat?.TransactionId)
            .WithProcessStep("2")
            .WithProcessType("operativa cliente")
            .WithProcessName("anular orden")
            .WithProcessStatus("en curso")
            .WithProcessOrigin(_flat?.ProcessOrigin)
            .WithEvent(2, _flat?.TransactionId)
            .Build();

        TrackState(dataLayer);
    }
    #endregion
}

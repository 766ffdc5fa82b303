/*
 * Shows a searchable list of funds, lets the user tick funds and returns the ticked ISIN codes to
 * the screen that opened it. Initialize loads the funds through IFondosManager, flattens them,
 * pre-ticks any ISINs passed in the arguments and sets the selection limits. It then builds two
 * lists of item copies: dicFondos is the unfiltered source, and ListadoFondos is what the view
 * shows. Toggling a fund updates fondosSeleccionados and dicFondos and re-evaluates the compare
 * command. Typing in Nombre refilters ListadoFondos from dicFondos. Comparar closes the screen
 * with the selected ISINs.
 */
using MvvmCross.Commands;
using TorteZa.Core.Services;
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// FondosFiltros holds ISIN codes to pre-tick. IsAllSeleccionables removes the three-fund cap and
/// lets a single fund be submitted.
/// </summary>
public class ComparadorFondoSeleccionarViewModelArgs
{
    public bool IsAllSeleccionables { get; set; }
    public List<string> FondosFiltros { get; set; }
}

public class ComparadorFondoSeleccionarViewModel : BaseViewModel<ComparadorFondoSeleccionarViewModelArgs, List<string>>
{
    /// <summary>
    /// Unfiltered source for the search filter; after the first filter, ListadoFondos holds these
    /// same instances.
    /// </summary>
    private List<FondoFiltroListItemViewModel> dicFondos;
    /// <summary>
    /// Starts empty, so a failed or empty load leaves every derived list empty.
    /// </summary>
    private List<FondoItemViewModel> Fondos = new List<FondoItemViewModel>();
    private List<FondoFiltroListItemViewModel> fondosSeleccionados = new List<FondoFiltroListItemViewModel>();
    /// <summary>
    /// Upper limit on ticked funds, enforced by CanExecuteSeleccionarFondoCommand.
    /// </summary>
    private int itemSeleccionables = 3;
    /// <summary>
    /// Comparar needs strictly more ticked funds than this value.
    /// </summary>
    private int itemComparables = 1;

    public ComparadorFondoSeleccionarViewModel()
    {
    }

    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;

            await LoadFondos();

            if (InputParameter != null && InputParameter.FondosFiltros != null && InputParameter.FondosFiltros.Any())
            {
                // The side effect in Select runs only because of ToList, and it marks the Fondos
                // items themselves as selected.
                var fondosPrecargados = Fondos.Where(f => InputParameter.FondosFiltros.Any(p => p == f.CodigoISIN)).Select(f =>
                {
                    f.Seleccionado = true;
                    return f;
                }).ToList();

                if (fondosPrecargados != null && fondosPrecargados.Any())
                {
                    // These are new instances, separate from the list items, so toggling later
                    // matches by ISIN rather than by reference.
                    fondosSeleccionados = fondosPrecargados.Select(f => new FondoFiltroListItemViewModel() { Nombre = f.Nombre, CodigoISIN = f.CodigoISIN, Seleccionado = f.Seleccionado }).ToList();
                }
            }

            if (InputParameter != null && InputParameter.IsAllSeleccionables)
            {
                Title = GetLocalizedText("TitleSeleccionar");
                // One more than the fund count, so the "less than" check never blocks; with 5
                // funds the limit is 6.
                itemSeleccionables = Fondos.Count() + 1;
                // With zero, a single ticked fund is enough to enable Comparar.
                itemComparables = 0;
                CompararStr = string.Format(GetLocalizedText("SeleccionarFondos"));
            }
            else
            {
                Title = GetLocalizedText("Title");
                CompararStr = string.Format(GetLocalizedText("ComparadorFondos"), fondosSeleccionados.Count);
            }

            // Keeps IsBusy true for at least one extra second before the lists are built.
            await Task.Delay(1000);

            // Two separate sets of copies are built, so the displayed items and the filter source
            // start as distinct objects.
            dicFondos = Fondos.Select(f => new FondoFiltroListItemViewModel() { Nombre = f.Nombre, CodigoISIN = f.CodigoISIN, Seleccionado = f.Seleccionado }).ToList();
            ListadoFondos = Fondos.Select(f => new FondoFiltroListItemViewModel() { Nombre = f.Nombre, CodigoISIN = f.CodigoISIN, Seleccionado = f.Seleccionado }).ToList();

            ComparadorFondosAdobe();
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

    private async Task LoadFondos()
    {
        var fondoManager = MvvmCross.Mvx.IoCProvider.Resolve<IFondosManager>();
        GetFondosRequest peticion = new GetFondosRequest
        {
            BancaPrivada = false,
            FondosCliente = true,
            Mifid = false,
            OrigenLlamada = OrigenLlamadaGetFondos.Comparador,
        };

        var resultado = await fondoManager.ObtenerFondos(peticion);

        // If the result or its families is null or empty, Fondos keeps its empty initial list.
        List<FondoFamiliasDto> fondoFamiliasDtos = resultado?.FondosFamilias?.ToList();

        if (fondoFamiliasDtos != null && fondoFamiliasDtos.Any())
        {
            Fondos = GetFondosItemViewModel(fondoFamiliasDtos);
        }
    }

    private MvxAsyncCommand<FondoFiltroListItemViewModel> _seleccionarFondoCommand;
    public IMvxAsyncCommand<FondoFiltroListItemViewModel> SeleccionarFondoCommand => _seleccionarFondoCommand
        ?? (_seleccionarFondoCommand = new MvxAsyncCommand<FondoFiltroListItemViewModel>(
            async (fondo) => await ExecuteSeleccionarFondoCommand(fondo),
            (fondo) => CanExecuteSeleccionarFondoCommand(fondo)));

    private async Task ExecuteSeleccionarFondoCommand(FondoFiltroListItemViewModel fondo)
    {
        try
        {
            // Looked up by ISIN because selected entries may be copies made in Initialize.
            var fondoSeleccionado = fondosSeleccionados.FirstOrDefault(f => f.CodigoISIN == fondo.CodigoISIN);
            if (fondoSeleccionado != null)
            {
                fondosSeleccionados.Remove(fondoSeleccionado);
                fondo.Seleccionado = false;
                //actualizamos dict
                dicFondos.Where(p => p.CodigoISIN == fondo.CodigoISIN).Select(p => p.Seleccionado = false).ToList();
            }
            else
            {
                fondo.Seleccionado = true;
                fondosSeleccionados.Add(fondo);
                //actualizamos dict
                dicFondos.Where(p => p.CodigoISIN == fondo.CodigoISIN).Select(p => p.Seleccionado = true).ToList();
            }

            // The count text is only refreshed in comparison mode. Filtering always keeps ticked
            // items, so counting ListadoFondos includes every ticked fund.
            if (InputParameter != null && !InputParameter.IsAllSeleccionables)
            {
                //forzamos notificacion
                CompararStr = string.Format(GetLocalizedText("ComparadorFondos"), ListadoFondos.Where(f => f.Seleccionado).Count());
            }

            // Comparar availability depends on the selection count, so it is re-evaluated after
            // each toggle.
            CompararCommand.RaiseCanExecuteChanged();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    private bool CanExecuteSeleccionarFondoCommand(FondoFiltroListItemViewModel fondo)
    {
        // The second condition lets an already-ticked fund be unticked at the cap; with a limit of
        // 3 and 3 ticked, only the ticked ones stay enabled.
        return fondosSeleccionados.Count() < itemSeleccionables || fondo.Seleccionado;
    }

    private MvxAsyncCommand _compararCommand;
    public IMvxAsyncCommand CompararCommand => _compararCommand
        ?? (_compararCommand = new MvxAsyncCommand(ExecuteCompararCommandAsync, CanExecuteCompararCommand));

    private async Task ExecuteCompararCommandAsync()
    {
        try
        {
            // Only entries still flagged Seleccionado are returned, as a list of ISIN codes.
            var result = fondosSeleccionados.Where(f => f.Seleccionado).Select(f=>f.CodigoISIN).ToList();
            // The list becomes the result of this view model for the caller awaiting navigation.
            await _navigationService.Close(this, result);

            SeleccionarAdobe();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
        finally { IsBusy = false; }
    }

    private bool CanExecuteCompararCommand()
    {
        // With the default limit of 1, at least 2 funds must be ticked.
        return fondosSeleccionados.Count() > itemComparables;
    }

    private string nombre;
    public string Nombre
    {
        get => nombre;
        set
        {
            SetProperty(ref nombre, value);
            // Every assignment refilters, even if the value is unchanged.
            UpdateListadoFondos(nombre);
        }
    }

    private void UpdateListadoFondos(string texto)
    {
        try
        {
            // Matching is a case-insensitive, trimmed substring search on ISIN or name, and ticked
            // funds are always kept. For example, " alp " matches "Alpha". Empty text matches
            // everything because IndexOf("") returns 0.
            ListadoFondos = dicFondos.Where(f => f.CodigoISIN.ToLower().Trim().IndexOf(texto.ToLower().Trim()) >= 0 || f.Nombre.ToLower().Trim().IndexOf(texto.ToLower().Trim()) >= 0 || f.Seleccionado).ToList();
        }
        catch (Exception ex)
        {
            HandleTalvotixError(ex);
        }
    }

    private List<FondoFiltroListItemViewModel> listadoFondos;
    public List<FondoFiltroListItemViewModel> ListadoFondos
    {
        get => listadoFondos;
        set
        {
            SetProperty(ref listadoFondos, value);
            // Replacing the list re-evaluates Comparar availability.
            CompararCommand.RaiseCanExecuteChanged();
        }
    }

    private string compararStr;
    public string CompararStr
    {
        get => compararStr;
        set => SetProperty(ref compararStr, value);
    }

    /// <summary>
    /// Flattens every family's FondoValores into one list, keeping family order and then fund
    /// order.
    /// </summary>
    private List<FondoItemViewModel> GetFondosItemViewModel(List<FondoFamiliasDto> fondoFamiliasDtos)
    {
        List<FondoItemViewModel> fondos = new List<FondoItemViewModel>();
        foreach (FondoFamiliasDto fondoFamiliasDto in fondoFamiliasDtos)
        {
            foreach (Fondo fondoDto in fondoFamiliasDto.FondoValores)
            {
                fondos.Add(new FondoItemViewModel()
                { 
                    ClaveValor = fondoDto.ClaveValor,
                    CodificacionFamiliaCatalogo = fondoDto.CodificacionFamiliaCatalogo,
                    CodigoISIN = fondoDto.CodigoISIN,
                    ComisionCustodia = fondoDto.ComisionCustodia,
                    ComisionReembolso = fondoDto.ComisionReembolso,
                    ComisionSuscripcion = fondoDto.ComisionSuscripcion,
                    DatosGenerales = fondoDto.DatosGenerales,
                    DatosHistoricos = fondoDto.DatosHistoricos,
                    DatosRentabilidadActual = fondoDto.DatosRentabilidadActual,
                    DescripcionFamilia = fondoDto.DescripcionFamilia,
                    EsFondoTalvotix = fondoDto.EsFondoTalvotix,
                    Familia = fondoDto.Familia,
                    FechaCambioPoliticaInversion = fondoDto.FechaCambioPoliticaInversion,
                    FechaDesdeExencionDeComisionReembolso = fondoDto.FechaDesdeExencionDeComisionReembolso,
                    FechaDesdeExencionDeComisionSuscripcion = fondoDto.FechaDesdeExencionDeComisionSuscripcion,
                    FechaHastaExencionDeComisionReembolso = fondoDto.FechaHastaExencionDeComisionReembolso,
                    FechaHastaExencionDeComisionSuscripcion = fondoDto.FechaHastaExencionDeComisionSuscripcion,
                    NivelRiesgo = fondoDto.NivelRiesgo,
                    Nombre = fondoDto.Nombre,
                    NombreFondoCatalogo = fondoDto.NombreFondoCatalogo,
                    TipoFondo = fondoDto.TipoFondo,
                    TipoGestora = fondoDto.TipoGestora,
                    TooltipInformacion = fondoDto.TooltipInformacion,
                    TramosComisionRembolso = fondoDto.TramosComisionRembolso,
                    Volatilidad = fondoDto.Volatilidad,
                    NombreISIN = fondoDto.Nombre + " - " + fondoDto.CodigoISIN,
                });
            }
        }
        return fondos;
    }

    private void ComparadorFondosAdobe()
    {
        // Tracks the screen state once loading finishes.
        TrackState(new AdobeAnalyticsService.DataLayerBuilder()
            .WithSubsections("fondos", "comparador", "buscador de fondo")
            .WithProductType("fondos").WithProcessType("operativa cliente")
            .Build());
    }

    private void SeleccionarAdobe()
    {
        TrackState(new AdobeAnalyticsService.DataLayerBuilder()
            .WithSubsections("fondos", "comparador", "buscador de fondo")
            .WithProductType("fondos").WithProcessType("operativa cliente")
            .WithEventCategory("comparador-fondos").WithEventAction("seleccionar").WithEventLabel(string.Join(":", Fondos?.Where(f => f?.Seleccionado == true)?.Select(f => $"{f.Nombre} ({f.CodigoISIN})")))
            .WithEvent("event37")
            .Build());
    }
}

/*
 * Drives a search screen where the user picks a dental specialty, a province and then a town
 * before searching. Initialize resets the ICuadroDentalManager and loads specialties and
 * provinces, leaving the town list with at most a placeholder. Choosing a province clears the
 * chosen town and fetches that province's towns. Every selection setter re-checks the search
 * command, which needs all three picks. Searching copies the picks into the manager and navigates
 * to the map result screen with the incoming Flat. Commands are created lazily and cached, and
 * errors go through HandleTalvotixError with IsBusy reset in finally.
 */
#nullable enable
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;
/// <summary>
/// Adds no members to BaseViewModelArgs and serves only as the type of InputParameter for the view
/// model below.
/// </summary>
public class CuadroDentalPorLocalidadViewModelArgs : BaseViewModelArgs
{

}

public class CuadroDentalPorLocalidadViewModel : BaseReturnableWizardViewModel<CuadroDentalPorLocalidadViewModelArgs>
{

    private readonly ICuadroDentalManager _cuadroDentalManager;



    #region Privates Fields
    KeyValuePair<int, string> _especialidadSeleccionada;
    IDictionary<int, string> _especialidades;
    IMvxCommand<KeyValuePair<int, string>>? _seleccionarEspecialidadCommand;

    KeyValuePair<string, string> _provinciaSeleccionada;
    IDictionary<string, string> _provincias;
    IMvxAsyncCommand<KeyValuePair<string, string>>? _seleccionarProvinciaCommand;

    /// <summary>
    /// Reset to a default pair with a null key whenever the province changes, which
    /// CanExecuteBuscarCommand reads as no town chosen.
    /// </summary>
    KeyValuePair<string, string> _poblacionSeleccionada;
    IDictionary<string, string> _poblaciones;
    
    /// <summary>
    /// Starts false, becomes true after a town list loads, and turns false again if a later load
    /// fails.
    /// </summary>
    bool _poblacionesDisponible;
    IMvxCommand<KeyValuePair<string, string>>? _seleccionarPoblacionCommand;

    private IMvxAsyncCommand? _buscarCommand;

    #endregion
    #region Overrides
    protected override bool IsNonReturnableCheckpoint => false;
    public override bool UsarAspaParaCancelar => true;
    #endregion

    #region Constructor

    public CuadroDentalPorLocalidadViewModel()
    {
        _cuadroDentalManager = Mvx.IoCProvider.Resolve<ICuadroDentalManager>();
    }
    #endregion

    #region Initialize
    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");
            // The manager is reset before any list is fetched, so the reset still holds if a fetch
            // then throws.
            _cuadroDentalManager.ResetBusqueada();


            // The awaits run one after another. If the specialty fetch throws, provinces and towns
            // are never assigned and the catch reports the error with true.
            Especialidades = GenerarListadoConValorPorDefecto(await _cuadroDentalManager.ObtenerEspecialidades(), GetLocalizedText("SeleccionaEspecialidad"));
            Provincias = GenerarListadoConValorPorDefecto(await _cuadroDentalManager.ObtenerProvincias(), GetLocalizedText("SeleccionaProvincia"));
            // Towns stay empty, or hold only the Android placeholder, until a province is chosen.
            Poblaciones = GenerarListadoConValorPorDefecto(new Dictionary<string, string>(), GetLocalizedText("SeleccionaPoblacion"));
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception, true);
        }
        finally
        {
            IsBusy = false;
        }
    }
    #endregion

    #region ListPickers
    #region Especialidades
    public KeyValuePair<int, string> EspecialidadSeleccionada
    {
        get => _especialidadSeleccionada;
        set
        {
            SetProperty(ref _especialidadSeleccionada, value);
            BuscarCommand?.RaiseCanExecuteChanged();
        }
    }
    public IDictionary<int, string> Especialidades
    {
        get => _especialidades;
        set => SetProperty(ref _especialidades, value);
    }

    public IMvxCommand<KeyValuePair<int, string>> SeleccionarEspecialidadCommand
    {
        get
        {
            _seleccionarEspecialidadCommand = _seleccionarEspecialidadCommand ??
                                              new MvxCommand<KeyValuePair<int, string>>(ExecuteSeleccionarEspecialidadCommand,
                                                  CanExecuteSeleccionarEspecialidadCommand);
            return _seleccionarEspecialidadCommand;
        }
    }

    void ExecuteSeleccionarEspecialidadCommand(KeyValuePair<int, string> especialidad)
    {
        EspecialidadSeleccionada = especialidad;
    }
    
    bool CanExecuteSeleccionarEspecialidadCommand(KeyValuePair<int, string> especialidad)
    {
        // Key 0 is an unset KeyValuePair and -1 is the Android placeholder, so neither counts as a
        // specialty.
        return especialidad.Key != 0 && especialidad.Key != -1;
    }


    #endregion

    #region Provincias
    public KeyValuePair<string, string> ProvinciaSeleccionada
    {
        get => _provinciaSeleccionada;
        set
        {
            SetProperty(ref _provinciaSeleccionada, value);
            BuscarCommand?.RaiseCanExecuteChanged();
        }
    }
    public IDictionary<string, string> Provincias
    {
        get => _provincias;
        set => SetProperty(ref _provincias, value);
    }

    public IMvxAsyncCommand<KeyValuePair<string, string>>? SeleccionarProvinciaCommand
    {
        get
        {
            _seleccionarProvinciaCommand = _seleccionarProvinciaCommand ??
                                           new MvxAsyncCommand<KeyValuePair<string, string>>(ExecuteSeleccionarProvinciaCommand,
                                               CanExecuteSeleccionarProvinciaCommand);
            return _seleccionarProvinciaCommand;

        }
    }

    /// <summary>
    /// The province is stored before the try block, so it stays selected even when its towns fail
    /// to load. The town is reset first so that a town from the previous province can't be searched
    /// together with the new province.
    /// </summary>
    async Task ExecuteSeleccionarProvinciaCommand(KeyValuePair<string, string> provincia)
    {
        // Reset la población
        ProvinciaSeleccionada = provincia;       
        PoblacionSeleccionada = new KeyValuePair<string, string>();
        
        try
        {
            IsBusy = true;

            // The manager is queried with the province key, not its display name.
            var localidades = await _cuadroDentalManager.ObtenerLocalidades(provincia.Key);
            
            Poblaciones = GenerarListadoConValorPorDefecto(localidades, GetLocalizedText("SeleccionaPoblacion"));
            PoblacionesDisponible = true;
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception, false);
            // On failure the town list is cleared and marked unavailable, while
            // ProvinciaSeleccionada keeps the new province.
            Poblaciones = null;
            PoblacionesDisponible = false;
        }
        finally
        {
            IsBusy = false;
        }

    }

    bool CanExecuteSeleccionarProvinciaCommand(KeyValuePair<string, string> provincia)
    {
        // Rejects both the Android placeholder, whose key is string.Empty, and the default pair,
        // whose key is null.
        return !string.IsNullOrEmpty(provincia.Key);
    }




    #endregion

    #region Poblaciones
    public KeyValuePair<string, string> PoblacionSeleccionada
    {
        get => _poblacionSeleccionada;
        set
        {
            SetProperty(ref _poblacionSeleccionada, value);
            BuscarCommand?.RaiseCanExecuteChanged();
        }
    }
    public IDictionary<string, string> Poblaciones
    {
        get => _poblaciones;
        set => SetProperty(ref _poblaciones, value);
    }


    public IMvxCommand<KeyValuePair<string, string>> SeleccionarPoblacionCommand
    {
        get
        {
            _seleccionarPoblacionCommand = _seleccionarPoblacionCommand ??
                                           new MvxCommand<KeyValuePair<string, string>>(ExecuteSeleccionarPoblacionCommand,
                                               CanExecuteSeleccionarPoblacionCommand);
            return _seleccionarPoblacionCommand;
        }
    }


    void ExecuteSeleccionarPoblacionCommand(KeyValuePair<string, string> poblacion)
    {
        PoblacionSeleccionada = poblacion;
    }
   

    bool CanExecuteSeleccionarPoblacionCommand(KeyValuePair<string, string> poblacion)
    {
        // Uses the same key rule as provinces, so the placeholder and the reset default are both
        // refused.
        return !string.IsNullOrEmpty(poblacion.Key);
    }

    public bool PoblacionesDisponible
    {
        get => _poblacionesDisponible;
        set => SetProperty(ref _poblacionesDisponible, value);
    }
    #endregion

    #endregion

    #region Buscar Command
    public IMvxAsyncCommand? BuscarCommand
    {
        get
        {
            _buscarCommand = _buscarCommand ?? new MvxAsyncCommand(ExecuteBuscarCommand, CanExecuteBuscarCommand);
            return _buscarCommand;
        }
    }

    async Task ExecuteBuscarCommand()
    {
        try
        {
            IsBusy = true;

            // The province is passed by key but the town by its display value. The navigation
            // arguments carry none of these, so the manager is their only route to the result
            // screen.
            _cuadroDentalManager.SeleccionarEspecialidad(EspecialidadSeleccionada.Key, EspecialidadSeleccionada.Value);
            _cuadroDentalManager.SeleccionarProvincia(ProvinciaSeleccionada.Key);
            _cuadroDentalManager.SeleccionarPoblacion(PoblacionSeleccionada.Value);
            
            var cuadroDentalMapaResultadoViewModelArgs = new CuadroDentalMapaResultadoViewModelArgs {Flat = InputParameter?.Flat, IsCuadroDireccionVisible = false};
            await _navigationService.Navigate<CuadroDentalMapaResultadoViewModel, CuadroDentalMapaResultadoViewModelArgs>(cuadroDentalMapaResultadoViewModelArgs);
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception, false);
        }
        finally
        {
            IsBusy = false;
        }
    }

    bool CanExecuteBuscarCommand()
    {
        // Example: with specialty key 5, a non-empty province key and the town still at its reset
        // default (null key), the last test fails. Search stays disabled until a town is picked.
        return EspecialidadSeleccionada.Key != 0 &&
               EspecialidadSeleccionada.Key != -1 &&
               !string.IsNullOrEmpty(ProvinciaSeleccionada.Key) &&
               !string.IsNullOrEmpty(PoblacionSeleccionada.Key);
    }
    #endregion

    private Dictionary<string, string> GenerarListadoConValorPorDefecto(Dictionary<string, string> data, string defValue)
    {
        var dictionary = new Dictionary<string, string>();
        
        // Android mostraba la opción por defecto tras desplegar el spinner independientemente de si estaba seleccionada
        if (App.IsAndroid())
        {
            // string.Empty is the placeholder key because the can-execute checks reject empty
            // keys. Add throws ArgumentException if data also contains an empty key.
            dictionary.Add(string.Empty, defValue);
        }

        foreach (var item in data)
        {
            dictionary.Add(item.Key, item.Value);
        }

        return dictionary;
    }
    /// <summary>
    /// Works like the string overload, but for int keys, with -1 as the Android placeholder key.
    /// </summary>
    private Dictionary<int, string> GenerarListadoConValorPorDefecto(Dictionary<int, string> data, string defValue)
    {
        var dictionary = new Dictionary<int, string>();
        
        // Android mostraba la opción por defecto tras desplegar el spinner independientemente de si estaba seleccionada
        if (App.IsAndroid())
        {
            dictionary.Add(-1, defValue);
        }

        foreach (var item in data)
        {
            dictionary.Add(item.Key, item.Value);
        }

        return dictionary;
    }
    
    public override Dictionary<string, string>? GenerarDataLayer()
    {
        // Sends the same fixed analytics values as the postal-code screen: step 2, in progress,
        // with origin and transaction id taken from InputParameter.Flat, or null.
        return new AdobeAnalyticsService.DataLayerBuilder()
            .WithSubsections("seguros",
                "asistencia dental",
                "2 buscar centro",
                "", "", "")
            .WithProductType("seguros")
            .WithProcessStep("2")
            .WithProcessType("operativa cliente")
            .WithProcessStatus(TorteZa.Core.Services.AdobeAnalyticsService.Constants.Datalayer.VALUE_PROCESSSTATUS_ENCURSO)
            .WithProcessName("asistencia dental")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .Build();
    }
}

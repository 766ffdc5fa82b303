/*
 * Runs a search step where the user picks a province and a specialty and types a practitioner
 * name, then sends them to the dental manager and opens the results map. Initialize clears the
 * manager's old criteria and loads both picker lists. Each selection setter re-checks whether
 * search may run. The criteria reach the manager only when the search runs, just before
 * navigating. Commands are created on first access and reused.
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
/// Adds no members. Only the base arguments' Flat is used, and it is forwarded to the results step.
/// </summary>
public class CuadroDentalPorEspecialistaViewModelArgs : BaseViewModelArgs
{

}

/// <summary>
/// Search step by province, specialty and practitioner name. Results are passed through the shared
/// dental manager.
/// </summary>
public class CuadroDentalPorEspecialistaViewModel : BaseReturnableWizardViewModel<CuadroDentalPorEspecialistaViewModelArgs>
{

    /// <summary>
    /// Resolved in the constructor. The search command writes the chosen criteria into it.
    /// </summary>
    private readonly ICuadroDentalManager _cuadroDentalManager;


    #region Privates Fields
    /// <summary>
    /// The default pair has a null Key, which fails IsNullOrEmpty, so search stays disabled until a
    /// province is picked.
    /// </summary>
    KeyValuePair<string, string> _provinciaSeleccionada;
    /// <summary>
    /// Stays null until Initialize assigns it, and remains null if the province fetch throws.
    /// </summary>
    IDictionary<string, string> _provincias;
    IMvxCommand<KeyValuePair<string, string>>? _seleccionarProvinciaCommand;

    /// <summary>
    /// The default Key is 0, which is rejected like the Android placeholder key -1.
    /// </summary>
    KeyValuePair<int, string> _especialidadSeleccionada;
    IDictionary<int, string> _especialidades;
    IMvxCommand<KeyValuePair<int, string>>? _seleccionarEspecialidadCommand;

    private string? _medico;

    private IMvxAsyncCommand? _buscarCommand;

    #endregion
    #region Overrides
    protected override bool IsNonReturnableCheckpoint => false;
    public override bool UsarAspaParaCancelar => true;
    #endregion

    #region Constructor

    public CuadroDentalPorEspecialistaViewModel()
    {
        _cuadroDentalManager = Mvx.IoCProvider.Resolve<ICuadroDentalManager>();
    }
    #endregion

    #region Initialize
    /// <summary>
    /// Provinces load before specialties, so a failed province fetch leaves both lists unassigned.
    /// The error handler gets true here but false in the search command. IsBusy is cleared in
    /// either case.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");
            // Clears criteria left in the shared manager by an earlier search.
            _cuadroDentalManager.ResetBusqueada();

      
            // Provinces use string keys, so the Android placeholder here has the empty key, which
            // the province checks reject.
            Provincias = GenerarListadoConValorPorDefecto(await _cuadroDentalManager.ObtenerProvincias(), GetLocalizedText("SeleccionaProvincia"));
            Especialidades = GenerarListadoConValorPorDefecto(await _cuadroDentalManager.ObtenerEspecialidades(), GetLocalizedText("SeleccionaEspecialidad"));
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
    #region Provincias
    public KeyValuePair<string, string> ProvinciaSeleccionada
    {
        get => _provinciaSeleccionada;
        set
        {
            SetProperty(ref _provinciaSeleccionada, value);
            // The search button depends on province, specialty and name, so every one of their
            // setters re-raises CanExecute.
            BuscarCommand?.RaiseCanExecuteChanged();
        }
    }
    public IDictionary<string, string> Provincias
    {
        get => _provincias;
        set => SetProperty(ref _provincias, value);
    }

    public IMvxCommand<KeyValuePair<string, string>>? SeleccionarProvinciaCommand
    {
        get
        {
            // The same command instance is returned on every later get.
            _seleccionarProvinciaCommand = _seleccionarProvinciaCommand ??
                                           new MvxCommand<KeyValuePair<string, string>>(ExecuteSeleccionarProvinciaCommand,
                                               CanExecuteSeleccionarProvinciaCommand);
            return _seleccionarProvinciaCommand;

            }
        
    }

    /// <summary>
    /// Routes through the property setter so the search command's CanExecute is raised again.
    /// </summary>
    void ExecuteSeleccionarProvinciaCommand(KeyValuePair<string, string> provincia)
    {
        //Solo podremos escoger una provincia y nada más
        ProvinciaSeleccionada = provincia;       
    }

    bool CanExecuteSeleccionarProvinciaCommand(KeyValuePair<string, string> provincia)
    {
        // An empty key means the placeholder or an unset pair, so it cannot be chosen.
        return !string.IsNullOrEmpty(provincia.Key);
    }




    #endregion

    #region Especialidades
    public KeyValuePair<int, string> EspecialidadSeleccionada
    {
        get => _especialidadSeleccionada;
        set
        {
            SetProperty(ref _especialidadSeleccionada, value);
            // Specialty is one of the three search conditions, so a change must refresh the
            // button.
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
            // Built once, the same way as the province command.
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
        // Rejects 0, the default pair's key, and -1, the Android placeholder key. For example, key
        // 3 passes.
        return especialidad.Key != 0 && especialidad.Key != -1;
    }


    #endregion
    #endregion

    #region Médico


    public string? Medico
    {
        get => _medico;
        set
        {
            SetProperty(ref _medico, value);
            // Only null or "" count as empty, so a name of only spaces still enables search.
            BuscarCommand?.RaiseCanExecuteChanged();
        }
    }
    #endregion



    #region Buscar Command
    public IMvxAsyncCommand? BuscarCommand
    {
        get
        {
            // Created once and cached. Setters that run before the first get skip the refresh
            // through the null-conditional.
            _buscarCommand = _buscarCommand ?? new MvxAsyncCommand(ExecuteBuscarCommand, CanExecuteBuscarCommand);
            return _buscarCommand;
        }
    }

    async Task ExecuteBuscarCommand()
    {
        try
        {
            IsBusy = true;

            // Province is sent by key only, while specialty below is sent with both key and
            // display text.
            _cuadroDentalManager.SeleccionarProvincia(ProvinciaSeleccionada.Key);
            _cuadroDentalManager.SeleccionarEspecialidad(EspecialidadSeleccionada.Key, EspecialidadSeleccionada.Value);
            // The practitioner name is passed as denominación de centro, as typed.
            _cuadroDentalManager.SeleccionarDenominacionCentro(Medico);
            
            // If InputParameter is null, Flat is passed as null. The address panel on the results
            // step is hidden for this search.
            var cuadroDentalMapaResultadoViewModelArgs = new CuadroDentalMapaResultadoViewModelArgs {Flat = InputParameter?.Flat, IsCuadroDireccionVisible = false};
            // Navigation is awaited inside the try, so a navigation failure also reaches the error
            // handler, and IsBusy stays true until it completes.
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

    /// <summary>
    /// Requires all three conditions. For example, province "28", specialty 5 and name "Ana"
    /// passes. Specialty -1, or a null Medico, blocks the search.
    /// </summary>
    bool CanExecuteBuscarCommand()
    {
        return !string.IsNullOrEmpty(ProvinciaSeleccionada.Key) &&
               EspecialidadSeleccionada.Key != 0 &&
               EspecialidadSeleccionada.Key != -1 &&
               !string.IsNullOrEmpty(Medico);
    }
    #endregion

    /// <summary>
    /// String-key overload. The placeholder key is string.Empty, so the data must not also contain
    /// an empty key or Add throws.
    /// </summary>
    private Dictionary<string, string> GenerarListadoConValorPorDefecto(Dictionary<string, string> data, string defValue)
    {
        // A new dictionary is returned and the input is not modified. On other platforms it is
        // just a copy of the data.
        var dictionary = new Dictionary<string, string>();
        
        // Android mostraba la opción por defecto tras desplegar el spinner independientemente de si estaba seleccionada
        if (App.IsAndroid())
        {
            dictionary.Add(string.Empty, defValue);
        }

        foreach (var item in data)
        {
            // The source keys are already unique within data, so Add can only clash with the
            // placeholder key.
            dictionary.Add(item.Key, item.Value);
        }

        return dictionary;
    }
    /// <summary>
    /// Int-key overload. The placeholder key is -1.
    /// </summary>
    private Dictionary<int, string> GenerarListadoConValorPorDefecto(Dictionary<int, string> data, string defValue)
    {
        // Same pattern as the string overload.
        var dictionary = new Dictionary<int, string>();
        
        // Android mostraba la opción por defecto tras desplegar el spinner independientemente de si estaba seleccionada
        if (App.IsAndroid())
        {
            // Service data that also contains key -1 makes Add throw an ArgumentException. That
            // surfaces in Initialize's catch, leaving the list unset.
            dictionary.Add(-1, defValue);
        }

        foreach (var item in data)
        {
            dictionary.Add(item.Key, item.Value);
        }

        return dictionary;
    }
    
    /// <summary>
    /// Builds the analytics data layer with fixed section names, process step "2" and an
    /// in-progress status. Origin and transaction id come from Flat and are null when there is no
    /// input parameter.
    /// </summary>
    public override Dictionary<string, string>? GenerarDataLayer()
    {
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

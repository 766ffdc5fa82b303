/*
 * Drives a search screen where the user picks a dental specialty and types a five-digit postal
 * code, then starts a search. Initialize resets the ICuadroDentalManager and loads the
 * specialties. The selection and postal code setters each re-check whether the search command may
 * run. Searching copies both values into the manager and navigates to the map result screen, whose
 * arguments carry only the incoming Flat and a false address-visibility flag. Commands are built
 * lazily on first access and cached, and errors go through HandleTalvotixError with IsBusy cleared
 * in finally.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public class CuadroDentalPorCodigoPostalViewModel : BaseReturnableWizardViewModel<CuadroDentalPorCodigoPostalViewModelArgs>
{
    /// <summary>
    /// Resolved from the MvvmCross IoC container in the constructor; it supplies the specialty list
    /// and receives the chosen search criteria.
    /// </summary>
    private readonly ICuadroDentalManager _cuadroDentalManager;

    /// <summary>
    /// Holds key 0 and a null value until a pick is made, which CanExecuteBuscarCommand treats as
    /// no selection.
    /// </summary>
    private KeyValuePair<int, string> _especialidadSeleccionada;
    private IDictionary<int, string> _especialidades;
    private IMvxCommand<KeyValuePair<int, string>> _seleccionarEspecialidadCommand;
    private string _codigoPostal;
    private IMvxAsyncCommand? _buscarCommand;

    protected override bool IsNonReturnableCheckpoint => false;
    public override bool UsarAspaParaCancelar => true;

    #region Constructor

    public CuadroDentalPorCodigoPostalViewModel()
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

            // The manager is reset before the list is fetched, so the reset has already happened
            // even if the fetch then throws.
            _cuadroDentalManager.ResetBusqueada();

            var especialidadesData = await _cuadroDentalManager.ObtenerEspecialidades();
            // On Android the list gains a placeholder entry with key -1 ahead of the fetched
            // entries; on other platforms it holds the fetched entries only.
            Especialidades = GenerarListadoConValorPorDefecto(especialidadesData, GetLocalizedText("SeleccionaEspecialidad"));
        }
        catch (Exception exception)
        {
            // Initialization errors are reported with true, whereas the search command passes
            // false.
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
            // SetProperty notifies the view, and RaiseCanExecuteChanged makes a bound search
            // button re-run CanExecuteBuscarCommand.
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
        // Rejects key 0, the key of an unset KeyValuePair, and -1, the Android placeholder.
        return especialidad.Key != 0 && especialidad.Key != -1;
    }


    #endregion

   
    #endregion


    #region CódidoPostal

    public string? CodigoPostal
    {
        get => _codigoPostal;
        set
        {
            SetProperty(ref _codigoPostal, value);
            BuscarCommand?.RaiseCanExecuteChanged();
        }
    }
    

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

            // The navigation arguments below carry none of the selection, so the specialty and
            // postal code reach the result screen only through these manager calls.
            _cuadroDentalManager.SeleccionarEspecialidad(EspecialidadSeleccionada.Key, EspecialidadSeleccionada.Value);
            _cuadroDentalManager.SeleccionarCodigoPostal(CodigoPostal);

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
        var composicionCpCorrecta = false;
        // Example: "28001" has length 5 and parses, so the check passes. "2800A" fails the parse,
        // and "123456" fails the length test. A null code skips the block because null?.Length is
        // null, not 5.
        if (CodigoPostal?.Length == 5)
        {
            composicionCpCorrecta = int.TryParse(CodigoPostal, out _);
        }
        return EspecialidadSeleccionada.Key != 0 &&
               EspecialidadSeleccionada.Key != -1 &&
               composicionCpCorrecta;
    }
    #endregion

    private Dictionary<int, string> GenerarListadoConValorPorDefecto(Dictionary<int, string> data, string defValue)
    {
        var dictionary = new Dictionary<int, string>();
        
        // Android mostraba la opción por defecto tras desplegar el spinner independientemente de si estaba seleccionada
        if (App.IsAndroid())
        {
            // The placeholder is added first, so Dictionary.Add throws ArgumentException if data
            // also contains key -1.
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
        // Fixed values mark this as step 2 of an in-progress process. Origin and transaction id
        // come from InputParameter.Flat and are null when either is missing.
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

using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Filter form for the appointment list. There are two date modes: a preset period (current month,
/// previous month, last 90 days, current year) or an explicit start/end range. Selecting either
/// mode clears the other. Every change re-raises FiltrarCommand's CanExecute so the search button
/// follows Valido.
/// </summary>
public class MiGestorCitasFiltroViewModel : ParcialBaseViewModel
{
    /// <summary>
    /// Key names used when the chosen filter values are passed on. Asunto, FechaInicio and FechaFin
    /// also pass them as the property-changed name in SetProperty.
    /// </summary>
    public const string KEY_ASUNTO = "Asunto";
    public const string KEY_TEMA = "Tema";
    public const string KEY_CREADOR = "Creador";
    public const string KEY_TIPO = "TipoCita";
    public const string KEY_FECHA_INICIO = "FechaInicio";
    public const string KEY_FECHA_FIN = "FechaFin";
    public const string KEY_MES_ACTUAL = "MesActual";
    public const string KEY_MES_ANTERIOR = "MesAnterior";
    public const string KEY_ULTIMOS_90_DIAS = "Ultimos90Dias";
    public const string KEY_ANIO_ACTUAL = "AnioActual";

    public MiGestorCitasFiltroViewModel () { }

    #region Properties

	private string? _asunto;
	/// <summary>
    /// Getter + Setter del campo: "Asunto", key del diccionario.
    /// </summary>
    public string? Asunto
    {
        get => _asunto;
        // SetProperty is given KEY_ASUNTO, which matches the property name "Asunto", so the change
        // notification still reaches bindings on Asunto.
        set { SetProperty(ref _asunto, value, KEY_ASUNTO); FiltrarCommand?.RaiseCanExecuteChanged(); }
    }

    private IDictionary<string, string>? _temas;
    /// <summary>
    /// Temas del diccionario.
    /// </summary>
    public IDictionary<string, string>? Temas
    {
        get => _temas;
        set => SetProperty(ref _temas, value);
    }

    /// <summary>
    /// A selection whose Key is "0" is treated as "no filter" by Valido. It does not make the form
    /// valid on its own.
    /// </summary>
    private KeyValuePair<string, string>? _temaSeleccionado;
    /// <summary>
    /// Getter + Setter del campo que almacena el tema seleccionado del diccionario de temas, key del diccionario: "Tema".
    /// </summary>
    public KeyValuePair<string, string>? TemaSeleccionado
    {
        get => _temaSeleccionado;
        set { SetProperty(ref _temaSeleccionado, value); FiltrarCommand?.RaiseCanExecuteChanged(); }
    }

    private IMvxCommand<KeyValuePair<string, string>>? _seleccionarTemaCommand;

    /// <summary>
    /// Commando para seleccionar el key y value del diccionario de temas.
    /// </summary>
    public IMvxCommand<KeyValuePair<string, string>>? SeleccionarTemaCommand => _seleccionarTemaCommand ??= new MvxCommand<KeyValuePair<string, string>>(tema => ExecuteSeleccionarTemaCommand(tema));

    private void ExecuteSeleccionarTemaCommand (KeyValuePair<string, string> tema)
    {
        TemaSeleccionado = tema;
    }

    private IDictionary<string, string>? _creadores;
    /// <summary>
    /// Creadores del diccionario.
    /// </summary>
    public IDictionary<string, string>? Creadores
    {
        get => _creadores;
        set => SetProperty(ref _creadores, value);
    }

    private KeyValuePair<string, string>? _creadorSeleccionado;
    /// <summary>
    /// Getter + Setter del campo que almacena el creador seleccionado del diccionario de creadores, key del diccionario: "Creador".
    /// </summary>
    public KeyValuePair<string, string>? CreadorSeleccionado
    {
        get => _creadorSeleccionado;
        set { SetProperty(ref _creadorSeleccionado, value); FiltrarCommand?.RaiseCanExecuteChanged(); }
    }

    private IMvxCommand<KeyValuePair<string, string>>? _seleccionarCreadorCommand;

    /// <summary>
    /// Commando para seleccionar el key y value del diccionario de creadores.
    /// </summary>
    public IMvxCommand<KeyValuePair<string, string>>? SeleccionarCreadorCommand => _seleccionarCreadorCommand ??= new MvxCommand<KeyValuePair<string, string>>(creador => ExecuteSeleccionarCreadorCommand(creador));

    private void ExecuteSeleccionarCreadorCommand (KeyValuePair<string, string> creador)
    {
        CreadorSeleccionado = creador;
    }

    private IDictionary<string, string>? _tiposCita;
    /// <summary>
    /// Tipos Cita del diccionario.
    /// </summary>
    public IDictionary<string, string>? TiposCita
    {
        get => _tiposCita;
        set => SetProperty(ref _tiposCita, value);
    }

    private KeyValuePair<string, string>? _tipoCitaSeleccionado;
    /// <summary>
    /// Getter + Setter del campo que almacena el TipoCita seleccionado del diccionario de temas, key del diccionario: "TipoCita".
    /// </summary>
    public KeyValuePair<string, string>? TipoCitaSeleccionado
    {
        get => _tipoCitaSeleccionado;
        set { SetProperty(ref _tipoCitaSeleccionado, value); FiltrarCommand?.RaiseCanExecuteChanged(); }
    }

    private IMvxCommand<KeyValuePair<string, string>>? _seleccionarTipoCitaCommand;

    /// <summary>
    /// Commando para seleccionar el key y value del diccionario de TipoCita.
    /// </summary>
    public IMvxCommand<KeyValuePair<string, string>>? SeleccionarTipoCitaCommand => _seleccionarTipoCitaCommand ??= new MvxCommand<KeyValuePair<string, string>>(cita => ExecuteSeleccionarTipoCitaCommand(cita));

    private void ExecuteSeleccionarTipoCitaCommand (KeyValuePair<string, string> cita)
    {
        TipoCitaSeleccionado = cita;
    }

    private DateTime? _fechaInicio;
    /// <summary>
    /// Getter + Setter del campo que almacena la fecha de inicio, key del diccionario: "FechaInicio".
    /// </summary>
    public DateTime? FechaInicio
    {
        get => _fechaInicio;
        set
        {
            // A concrete date clears every preset flag. Setting null leaves the presets alone, so
            // a preset setter can clear the dates without being switched off again.
            SetProperty(ref _fechaInicio, value, KEY_FECHA_INICIO);
            if (value.HasValue)
            {
                MesActualSeleccionado = false;
                MesAnteriorSeleccionado = false;
                Ultimos90DiasSeleccionado = false;
                AnioActualSeleccionado = false;
            }
            // FechaInicioString is computed, so it must be raised by hand. The "dd/MM/yyyy" format
            // gives, for example, 05/03/2024.
            RaisePropertyChanged(() => FechaInicioString);
            FiltrarCommand?.RaiseCanExecuteChanged();
        }
    }

    public string? FechaInicioString => FechaInicio?.ToString("dd/MM/yyyy");

    private IMvxAsyncCommand? _seleccionarFechaInicioCommand;

    /// <summary>
    /// Getter de la propiedad Command que selecciona la fecha de inicio de las citas.
    /// </summary>
    /// <remarks>
    /// Si no existe se crea.
    /// </remarks>
    public IMvxAsyncCommand? SeleccionarFechaInicioCommand => _seleccionarFechaInicioCommand ??= new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaInicioCommand());

    /// <summary>
    /// Opens the date picker starting at the current FechaInicio, or today if none is set.
    /// Cancelling returns null and keeps the previous value.
    /// </summary>
    private async Task ExecuteSeleccionarFechaInicioCommand ()
    {
        try
        {
            var dateTimePickerDialogService = Mvx.IoCProvider.Resolve<IDialogService>();
            DateTime? selectedDate = await dateTimePickerDialogService.DatePickerAsync(new DatePickerDialogConfig
            {
                CancelText = GetLocalizedSharedText("Cancelar"),
                OkText = GetLocalizedSharedText("Aceptar"),
                IsCancellable = true,
                SelectedDate = FechaInicio ?? DateTime.Now
            });

            if (selectedDate.HasValue)
            {
                FechaInicio = selectedDate;
            }
        }
        catch (Exception)
        {
            FechaInicio = null;
        }
    }


    private DateTime? _fechaFin;
    /// <summary>
    /// Getter + Setter del campo que almacena la fecha de fin, key del diccionario: "FechaFin".
    /// </summary>
    public DateTime? FechaFin
    {
        get => _fechaFin;
        set
        {
            // Same rules as FechaInicio: a value clears the presets, and null does not.
            SetProperty(ref _fechaFin, value, KEY_FECHA_FIN);
            if (value.HasValue)
            {
            MesActualSeleccionado = false;
            MesAnteriorSeleccionado = false;
            Ultimos90DiasSeleccionado = false;
            AnioActualSeleccionado = false;
            }
            RaisePropertyChanged(() => FechaFinString);
            FiltrarCommand?.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Computed from FechaFin in "dd/MM/yyyy", for example 31/03/2024. Raised from FechaFin's
    /// setter.
    /// </summary>
    public string? FechaFinString => FechaFin?.ToString("dd/MM/yyyy");

    private IMvxAsyncCommand? _seleccionarFechaFinCommand;

    /// <summary>
    /// Getter de la propiedad Command que selecciona la fecha de fin de las citas.
    /// </summary>
    /// <remarks>
    /// Si no existe se crea.
    /// </remarks>
    public IMvxAsyncCommand? SeleccionarFechaFinCommand => _seleccionarFechaFinCommand ??= new MvxAsyncCommand(async () => await ExecuteSeleccionarFechaFinCommand());

    /// <summary>
    /// Mirrors the start-date picker. Cancelling keeps FechaFin, and an exception clears it.
    /// </summary>
    private async Task ExecuteSeleccionarFechaFinCommand ()
    {
        try
        {
            var dateTimePickerDialogService = Mvx.IoCProvider.Resolve<IDialogService>();
            DateTime? selectedDate = await dateTimePickerDialogService.DatePickerAsync(new DatePickerDialogConfig
            {
                CancelText = GetLocalizedSharedText("Cancelar"),
                OkText = GetLocalizedSharedText("Aceptar"),
                IsCancellable = true,
                SelectedDate = FechaFin ?? DateTime.Now
            });

            if (selectedDate.HasValue)
            {
                FechaFin = selectedDate;
            }
        }
        catch (Exception)
        {
            FechaFin = null;
        }
    }

    /// <summary>
    /// The four preset flags are mutually exclusive. Setting one to true turns the others off and
    /// clears both dates. Setting false only clears itself, so the cross-assignments do not recurse
    /// endlessly.
    /// </summary>
    private bool _mesAnteriorSeleccionado;
    /// <summary>
    /// Getter + Setter del renderizcado del resultado.
    /// </summary>
    public bool MesAnteriorSeleccionado
    {
        get => _mesAnteriorSeleccionado;
        set
        {
            SetProperty(ref _mesAnteriorSeleccionado, value);

            if (value)
            {
                MesActualSeleccionado = false;
                Ultimos90DiasSeleccionado = false;
                AnioActualSeleccionado = false;
                FechaInicio = null;
                FechaFin = null;
            }

            // FiltrarCommand is reached with ?. here and in the other preset setters.
            // A preset may be set before FiltrarCommand is assigned.
            FiltrarCommand?.RaiseCanExecuteChanged();
        }
    }

    private IMvxCommand? _seleccionarMesAnteriorCommand;

    /// <summary>
    /// Getter de la propiedad Command que selecciona Mes Anterior.
    /// </summary>
    public IMvxCommand? SeleccionarMesAnteriorCommand => _seleccionarMesAnteriorCommand ??= new MvxCommand(ExecuteSeleccionarMesAnteriorCommand);

    /// <summary>
    /// The command only turns the preset on. A preset can be cleared only by choosing another
    /// preset or setting a date.
    /// </summary>
    private void ExecuteSeleccionarMesAnteriorCommand()
    {
        MesAnteriorSeleccionado = true;
    }

    private bool _MesActualSeleccionado;
    /// <summary>
    /// Getter + Setter del campo que renderizca del resultado.
    /// </summary>
    public bool MesActualSeleccionado
    {
        get => _MesActualSeleccionado;
        set
        {
            SetProperty(ref _MesActualSeleccionado, value);

            if (value)
            {
                MesAnteriorSeleccionado = false;
                Ultimos90DiasSeleccionado = false;
                AnioActualSeleccionado = false;
                FechaInicio = null;
                FechaFin = null;
            }

            FiltrarCommand?.RaiseCanExecuteChanged();
        }
    }

    private IMvxCommand? _seleccionarMesActualCommand;

    /// <summary>
    /// Getter de la propiedad Command que selecciona Mes actual.
    /// </summary>
    public IMvxCommand? SeleccionarMesActualCommand => _seleccionarMesActualCommand ??= new MvxCommand(ExecuteSeleccionarMesActualCommand);

    private void ExecuteSeleccionarMesActualCommand()
    {
        MesActualSeleccionado = true;
    }

    private bool _Ultimos90DiasSeleccionado;
    /// <summary>
    /// Getter + Setter del campo que renderiza del resultado.
    /// </summary>
    public bool Ultimos90DiasSeleccionado
    {
        get => _Ultimos90DiasSeleccionado;
        set
        {
            SetProperty(ref _Ultimos90DiasSeleccionado, value);

            if (value)
            {
                MesAnteriorSeleccionado = false;
                MesActualSeleccionado = false;
                AnioActualSeleccionado = false;
                FechaInicio = null;
                FechaFin = null;
            }

            FiltrarCommand?.RaiseCanExecuteChanged();
        }
    }

    private IMvxCommand? _seleccionarUltimos90DiasCommand;

    /// <summary>
    /// Getter de la propiedad Command que selecciona últimos 90 días.
    /// </summary>
    public IMvxCommand? SeleccionarUltimos90DiasCommand => _seleccionarUltimos90DiasCommand ??= new MvxCommand(ExecuteSeleccionarUltimos90DiasCommand);

    private void ExecuteSeleccionarUltimos90DiasCommand()
    {
        Ultimos90DiasSeleccionado = true;
    }

    private bool _AnioActualSeleccionado;
    /// <summary>
    /// Getter + Setter del campo que almacena el filtro seleccionado, key del diccionario: "AnioActual".
    /// </summary>
    public bool AnioActualSeleccionado
    {
        get => _AnioActualSeleccionado;
        set
        {
            SetProperty(ref _AnioActualSeleccionado, value);

            if (value)
            {
                MesActualSeleccionado = false;
                MesAnteriorSeleccionado = false;
                Ultimos90DiasSeleccionado = false;
                FechaInicio = null;
                FechaFin = null;
            }

            FiltrarCommand?.RaiseCanExecuteChanged();
        }
    }

    private IMvxCommand? _seleccionarAnioActualCommand;

    /// <summary>
    /// Getter de la propiedad Command que selecciona Año actual.
    /// </summary>
    public IMvxCommand? SeleccionarAnioActualCommand => _seleccionarAnioActualCommand ??= new MvxCommand(ExecuteSeleccionarAnioActualCommand);

    private void ExecuteSeleccionarAnioActualCommand()
    {
        AnioActualSeleccionado = true;
    }

    private IMvxAsyncCommand? _filtrarCommand;

    /// <summary>
    /// Getter + Setter del Command que realiza la búsqueda.
    /// </summary>
    public IMvxAsyncCommand? FiltrarCommand
    {
        get => _filtrarCommand;
        set => SetProperty(ref _filtrarCommand, value);
    }

    /// <summary>
    /// The form is valid if at least one criterion is set: a non-empty Asunto, a non-"0" tema,
    /// creador or tipo, or a date filter. With both dates set, the range must satisfy FechaInicio
    /// &lt;= FechaFin, so an equal start and end counts as valid. With only one date set, or none,
    /// the result depends on a preset being active instead. For example, start 10/03 and end 01/03
    /// with nothing else set is invalid.
    /// </summary>
    public bool Valido
    {
        get
        {
            return (!string.IsNullOrEmpty(Asunto) || TemaSeleccionado != null && TemaSeleccionado.Value.Key != "0" ||
                    (FechaInicio != null && FechaFin != null
                        ? FechaInicio <= FechaFin
                        : MesActualSeleccionado || MesAnteriorSeleccionado || Ultimos90DiasSeleccionado || AnioActualSeleccionado) ||
                    CreadorSeleccionado != null && CreadorSeleccionado.Value.Key != "0" ||
                    TipoCitaSeleccionado != null && TipoCitaSeleccionado.Value.Key != "0");
        }
    }

    #endregion Properties
}

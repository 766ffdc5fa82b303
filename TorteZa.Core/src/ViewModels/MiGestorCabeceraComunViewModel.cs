using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Header values shared by the Mi Gestor screens. They are display state only.
/// </summary>
public class MiGestorCabeceraComunViewModel : ParcialBaseViewModel
{
    public MiGestorCabeceraComunViewModel () { }

    #region Properties

	private string? _mensajeDeGestor;
		/// <summary>
    /// Mensaje del último gestor historificado.
    /// </summary>
    public string? MensajeDeGestor
    {
        get => _mensajeDeGestor;
        set => SetProperty(ref _mensajeDeGestor, value);
    }
	
	/// <summary>
	/// "-" is shown until a real unread count is assigned.
	/// </summary>
	private string _mensajesSinLeer = "-";		
	 /// <summary>
    /// Mensajes sin leer que tenemos pendientes
    /// </summary>
    public string MensajesSinLeer
    {
        get { return _mensajesSinLeer; }
        set { SetProperty(ref _mensajesSinLeer, value); }
    }
	
	/// <summary>
	/// Despite its plural name, this holds a single date, the next appointment. Null means there is
	/// none.
	/// </summary>
	private DateTime? _proximasCitas;
		/// <summary>
    /// Próximas citas que tenemos peniendtes
    /// </summary>
    public DateTime? ProximasCitas
    {
        get { return _proximasCitas; }
        // ProximasCitasStr is derived, so it is re-raised on every change.
        set { SetProperty(ref _proximasCitas, value);
            RaisePropertyChanged(nameof(ProximasCitasStr));
        }
    }

    /// <summary>
    /// String con las próximas citas a mostrar
    /// </summary>
    public string ProximasCitasStr
    {
        // Uses the short "dd/MM/yy" format, for example 05/03/24. Falls back to the localized
        // "NoHayCita" text when there is no date.
        get  {  return ProximasCitas is not null ? ProximasCitas.Value.ToString("dd/MM/yy") : GetLocalizedText("NoHayCita"); }
    }

    private bool _CitasVisibles;
	/// <summary>
    /// Getter + Setter del campo que renderizca las citas.
    /// </summary>
    public bool CitasVisibles
    {
        get => _CitasVisibles;
        set => SetProperty(ref _CitasVisibles, value);
    }

    private bool _Carterizado;
	/// <summary>
    /// Getter + Setter del campo que renderiza carterizado.
    /// </summary>
    public bool Carterizado
    {
        get => _Carterizado;
        set => SetProperty(ref _Carterizado, value);
    }

    #endregion Properties
}

/*
 * Holds the bindable state of one appointment row: date parts, subject, topic, address, time,
 * creator, contact details and flags, plus command slots. Every property setter passes through
 * SetProperty from the base view model so bound views are notified. The class computes nothing
 * itself; whoever builds the row fills each value and assigns the commands, which take the row as
 * their parameter so one handler can tell which appointment it acts on.
 */
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels;

public class MiGestorCitaListItemViewModel : ParcialBaseViewModel
{
    public MiGestorCitaListItemViewModel () { }

    #region Properties
	
	private Guid _id;
    public Guid Id
    {
        get => _id;
        set => SetProperty(ref _id, value);
    }
	
	private string _diaSemana;
    public string DiaSemana
    {
        get => _diaSemana;
        set => SetProperty(ref _diaSemana, value);
    }
	
	/// <summary>
	/// Dia, Mes and DiaSemana are separate display pieces; nothing in this class derives them from
	/// Fecha, so they stay in step only if the caller sets all of them together.
	/// </summary>
	private int _dia;
    public int Dia
    {
        get => _dia;
        set => SetProperty(ref _dia, value);
    }
	
	private string _mes;
    public string Mes
    {
        get => _mes;
        set => SetProperty(ref _mes, value);
    }
	
	private DateTime? _fecha;
    public DateTime? Fecha
    {
        get => _fecha;
        set => SetProperty(ref _fecha, value);
    }
	
	private string _asunto;
    public string Asunto
    {
        get => _asunto;
        set => SetProperty(ref _asunto, value);
    }

	/// <summary>
	/// The ! on this getter and the three below only silences nullable warnings; these fields have
	/// no initial value, so reading one before it is set returns null.
	/// </summary>
	private string _tema;
    public string Tema
    {
        get => _tema!;
        set => SetProperty(ref _tema, value);
    }

	private string _direccion;
    public string Direccion
    {
        get => _direccion!;
        set => SetProperty(ref _direccion, value);
    }

    private string _hora;
    public string Hora
    {
        get => _hora!;
        set => SetProperty(ref _hora, value);
    }

    private string _creador;
    public string Creador
    {
        get => _creador!;
        set => SetProperty(ref _creador, value);
    }
    /// <summary>
    /// Telefono, EnlaceVideollamada and EmailGestor start as an empty string, so they read as empty
    /// rather than null until assigned.
    /// </summary>
    private string _telefono = string.Empty;
    public string Telefono
    {
        get => _telefono!;
        set => SetProperty(ref _telefono, value);
    }
    private string _enlaceVideollamada = string.Empty;
    public string EnlaceVideollamada
    {
        get => _enlaceVideollamada!;
        set => SetProperty(ref _enlaceVideollamada, value);
    }

    private string _emailGestor = string.Empty;
    public string EmailGestor
    {
        get => _emailGestor!;
        set => SetProperty(ref _emailGestor, value);
    }

    private string? _destinatario;
    public string? Destinatario
    {
        get => _destinatario;
        set => SetProperty(ref _destinatario, value);
    }

	private bool _menuVisible;
    public bool MenuVisible
    {
        get => _menuVisible;
        set => SetProperty(ref _menuVisible, value);
    }
	
	/// <summary>
	/// EsCitaPasada and EsVideoLlamada are plain flags set from outside; this class does not
	/// compare Fecha with the current date.
	/// </summary>
	private bool _esCitaPasada;
    public bool EsCitaPasada
    {
        get => _esCitaPasada;
        set => SetProperty(ref _esCitaPasada, value);
    }
	
	private bool _EsVideoLlamada;
    public bool EsVideoLlamada
    {
        get => _EsVideoLlamada;
        set => SetProperty(ref _EsVideoLlamada, value);
    }
	
	/// <summary>
	/// Command slots stay null until the owner assigns them; MostrarMenuCommand is async while the
	/// other three run synchronously.
	/// </summary>
	private IMvxAsyncCommand<MiGestorCitaListItemViewModel>? _mostrarMenuCommand;
    public IMvxAsyncCommand<MiGestorCitaListItemViewModel>? MostrarMenuCommand
    {
        get => _mostrarMenuCommand;
        set => SetProperty(ref _mostrarMenuCommand, value);
    }
	
	private IMvxCommand<MiGestorCitaListItemViewModel>? _anadirACalendarioCommand;
    public IMvxCommand<MiGestorCitaListItemViewModel>? AnadirACalendarioCommand
    {
        get => _anadirACalendarioCommand;
        set => SetProperty(ref _anadirACalendarioCommand, value);
    }
	
	private IMvxCommand<MiGestorCitaListItemViewModel>? _eliminarCitaCommand;
    public IMvxCommand<MiGestorCitaListItemViewModel>? EliminarCitaCommand
    {
        get => _eliminarCitaCommand;
        set => SetProperty(ref _eliminarCitaCommand, value);
    }
	
	private IMvxCommand<MiGestorCitaListItemViewModel>? _abrirEnlaceVideollamamadaCommand;
    public IMvxCommand<MiGestorCitaListItemViewModel>? AbrirEnlaceVideollamamadaCommand
    {
        get => _abrirEnlaceVideollamamadaCommand;
        set => SetProperty(ref _abrirEnlaceVideollamamadaCommand, value);
    }

    #endregion Properties
}

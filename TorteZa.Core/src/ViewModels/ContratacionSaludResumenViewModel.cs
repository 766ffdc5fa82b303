/*
 * Turns the wizard's InputParameter into read-only display values once, during Initialize, and
 * exposes them as bindable properties whose setters raise change notifications through
 * SetProperty. The policy holder, address, payment and insured-person data are copied, not bound,
 * so later changes to InputParameter are not reflected. A single command closes the whole wizard
 * through the navigation service, and back navigation runs that same command instead of returning
 * to an earlier step.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.Converters;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public class ContratacionSaludResumenViewModel : BaseReturnableWizardViewModel<ContratacionSaludResumenViewModelArgs>
{
	private string _nombreTomador;
	private string _FechaNacimientoTomadorStr;
	private string _TelefonoTomador;
	private string _DocumentoIdentificacionTomador;
	private ObservableCollection<AseguradoSaludItemViewModel> _asegurados;

	private string _CuentaCargo;
	private string _FormaPago;
	private string _FechaEfecto;
	private AmountViewModel _TotalPoliza;
	private string _Tipovia;
	private string _NombreVia;
	private string _NumeroPiso;
	private string _CodigoPostal;
	private string _Provincia;
	private string _Poblacion;

	#region Constructor
	protected override bool IsNonReturnableCheckpoint => true;

    /// <summary>
    /// The base class defines what this flag does; this view model only forces it to true.
    /// </summary>
    public override bool UsarAspaParaCancelar => true;

    public ContratacionSaludResumenViewModel() : base()
	{
	}

	/// <summary>
	/// Fills every display property once from InputParameter; any exception is passed to
	/// HandleTalvotixError and IsBusy is always cleared in finally.
	/// </summary>
	public override async Task Initialize()
	{
		await base.Initialize();

		try
		{
			IsBusy = true;
			Title = GetLocalizedText("Title");

			// This chain has no null-conditional operators, so a missing DatosSeguroSalud,
			// selected budget or total throws here. The catch block then handles it, and every
			// property below stays unset.
			TotalPoliza = new AmountViewModel(InputParameter.DatosSeguroSalud.PresupuestoSeleccionado.TotalPoliza.AmountValue, "€");

			FormaPago = InputParameter?.DatosSeguroSalud?.FormaPagoSeleccionada.ToString();

			// Interpolation turns null parts into empty text, so a missing NombreCuenta still
			// yields a value ending in " - ".
			CuentaCargo = $"{StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.DatosSeguroSalud?.NumeroCuenta)} - {InputParameter?.DatosSeguroSalud?.NombreCuenta}";
			// The ?. operators skip the whole chain when DatosSeguroSalud is null. If
			// DatosSeguroSalud exists but FechaEfecto has no value, .Value throws
			// InvalidOperationException and the remaining assignments are skipped.
			FechaEfecto = InputParameter?.DatosSeguroSalud?.FechaEfecto.Value.ToString("dd/MM/yyyy");

			// The document number comes from the signed-in user, not from the Tomador data used on
			// the next lines.
			DocumentoIdentificacionTomador = App.Usuario.NIF;
			// Missing name parts become empty strings, which leaves extra spaces, for example "Ana
			// " when both surnames are null.
			NombreTomador = $"{InputParameter?.DatosSeguroSalud?.Tomador?.Nombre} {InputParameter?.DatosSeguroSalud?.Tomador?.Apellido1} {InputParameter?.DatosSeguroSalud?.Tomador?.Apellido2}";
			TelefonoTomador = InputParameter?.DatosSeguroSalud?.Tomador?.Telefono;
			FechaNacimientoTomadorStr = InputParameter?.DatosSeguroSalud?.Tomador?.FechaNacimiento.ToString("dd/MM/yyyy");

			Tipovia = InputParameter?.DatosSeguroSalud?.TipoVia;
			NombreVia = InputParameter?.DatosSeguroSalud?.NombreVia;
			NumeroPiso = InputParameter?.DatosSeguroSalud?.NumeroPiso;
			CodigoPostal = InputParameter?.DatosSeguroSalud?.CodigoPostal;
			Provincia = InputParameter?.DatosSeguroSalud?.Provincia;
			Poblacion = InputParameter?.DatosSeguroSalud?.Poblacion;

			// Shifts the numbering of insured titles. With TomadorIgualAsegurado true and three
			// items, the titles get 2, 3 and 4; with false they get 1, 2 and 3.
			int indexIncrement = (InputParameter?.DatosSeguroSalud?.Tomador?.TomadorIgualAsegurado ?? false) ? 1 : 0;
			// When the list is null or empty, Asegurados is not assigned and keeps its previous
			// value, which is null on first load.
			if (InputParameter?.DatosSeguroSalud?.Asegurados != null && InputParameter.DatosSeguroSalud.Asegurados.Any())
			{
				var aseguradosViewModel = new ObservableCollection<AseguradoSaludItemViewModel>();
				int i = 1;
                // Each input item produces a new item that carries only the name, document and
                // birth date, plus localized labels. Other fields of the input are not copied.
                foreach (AseguradoSaludItemViewModel asegurado in InputParameter?.DatosSeguroSalud?.Asegurados)
				{
					var aseguradoViewModel = new AseguradoSaludItemViewModel
					{
						Titulo = string.Format(GetLocalizedText("Asegurado"), i + indexIncrement),
						Nombre = $"{asegurado.Nombre} {asegurado.Apellidos}",
						NombreTitulo = GetLocalizedText("Nombre"),
						DocumentoIdentificacion = asegurado.DocumentoIdentificacion,
						DocumentoIdentificacionTitulo = GetLocalizedText("NIF"),
						FechaNacimientoStr = asegurado.FechaNacimientoStr,
						FechaNacimientoTitulo = GetLocalizedText("FechaNacimiento")						
					};

					aseguradosViewModel.Add(aseguradoViewModel);
					i++;
				}

				// The collection is assigned once, after it is filled, so bindings receive a
				// single property change.
				Asegurados = aseguradosViewModel;
            }

        }
		catch (Exception ex)
		{
			// Properties assigned before the failure keep their values.
			await HandleTalvotixError(ex);
        }
		finally
		{
			IsBusy = false;
		}
	}
	#endregion

	#region Properties
	public string NombreTomador
    {
		get => _nombreTomador;
		set => SetProperty(ref _nombreTomador, value);
    }
	public string FechaNacimientoTomadorStr
	{
		get => _FechaNacimientoTomadorStr;
		set => SetProperty(ref _FechaNacimientoTomadorStr, value);
	}
	public string TelefonoTomador
    {
        get => _TelefonoTomador;
        set => SetProperty(ref _TelefonoTomador, value);
    }
    
    public string DocumentoIdentificacionTomador
    {
		get => _DocumentoIdentificacionTomador;
		set => SetProperty(ref _DocumentoIdentificacionTomador, value);
    }

    public ObservableCollection<AseguradoSaludItemViewModel> Asegurados
    {
		get => _asegurados;
		set => SetProperty(ref _asegurados, value);
    }

    public string CuentaCargo
    {
        get => _CuentaCargo;
        set => SetProperty(ref _CuentaCargo, value);
    }
    public string FormaPago
    {
        get => _FormaPago;
        set => SetProperty(ref _FormaPago, value);
    }
    public string FechaEfecto
    {
        get => _FechaEfecto;
        set => SetProperty(ref _FechaEfecto, value);
    }
    public AmountViewModel TotalPoliza
    {
        get => _TotalPoliza;
        set => SetProperty(ref _TotalPoliza, value);
    }
    public string Tipovia
    {
        get => _Tipovia;
        set => SetProperty(ref _Tipovia, value);
    }
    public string NombreVia
    {
        get => _NombreVia;
        set => SetProperty(ref _NombreVia, value);
    }
    public string NumeroPiso
    {
        get => _NumeroPiso;
        set => SetProperty(ref _NumeroPiso, value);
    }
    public string CodigoPostal
    {
        get => _CodigoPostal;
        set => SetProperty(ref _CodigoPostal, value);
    }
    public string Provincia
    {
        get => _Provincia;
        set => SetProperty(ref _Provincia, value);
    }
    public string Poblacion
    {
        get => _Poblacion;
        set => SetProperty(ref _Poblacion, value);
    }



    #endregion

    #region Commands

    private IMvxAsyncCommand _volverAInicioCommand;
    public IMvxAsyncCommand VolverAInicioCommand
    {
        get
        {
            // The command is created on the first get and cached, so every binding shares one
            // instance.
            _volverAInicioCommand = _volverAInicioCommand ?? new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), () => CanExecuteVolverAInicioCommand());
            return _volverAInicioCommand;
        }
    }

    private async Task ExecuteVolverAInicioCommand()
    {
        try
        {
            await _navigationService.ChangePresentation(new CloseWizardPresentationHint(), default);
        }
        catch (Exception ex)
        {
            // Navigation failures go through the shared error handler with the "Client Operation"
            // label instead of propagating to the caller.
            await HandleTalvotixError(ex, false, "Client Operation");
        }
    }

    private bool CanExecuteVolverAInicioCommand()
    {
        // The command is always enabled.
        return true;
    }
    #endregion

    public override Task OnBackNavigation()
    {
        // Going back closes the wizard, the same as the explicit command.
        return ExecuteVolverAInicioCommand();
    }
}

/*
 * Runs the welcome screen of the dental insurance simulation. Initialize loads a header image and
 * lists the saved dental simulations that belong to the signed-in user, newest first, then fixes
 * the Flat properties used by later screens. Choosing a saved simulation fetches its full details,
 * copies them into a shared DatosSegurosDentalItemViewModel and opens the quote screen. Continuing
 * instead starts a new simulation at the insured-persons screen and passes only Flat. Back
 * navigation closes this screen.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Seguros.Dental.Contratacion;
using TorteZa.Core.JaltatixManagers.Seguros.Dental;
using System.Collections.ObjectModel;
using Microsoft.Maui.Devices;
using TorteZa.Core.Helpers;

namespace TorteZa.Core.ViewModels;
public class SimulacionDentalWelcomeViewModelArgs : BaseViewModelArgs
{
}


public class SimulacionDentalWelcomeViewModel : BaseReturnableWizardViewModel<SimulacionDentalWelcomeViewModelArgs>
{
    protected override bool IsNonReturnableCheckpoint => false;

    /// <summary>
    /// This value is set in Initialize, either from the input or as a new instance whose
    /// ProcessOrigin is "contratar productos". It is passed to both follow-up screens.
    /// </summary>
    private PropiedadesFlat _flat;

    private bool _SimulacionVisible;

    private byte[] _rutaImagen;

    private List<SimulacionDentalListItemViewModel> _Simulaciones;
    /// <summary>
    /// One instance is reused across selections. Each run of the selection command overwrites the
    /// fields it assigns, and that same object is handed to the quote screen.
    /// </summary>
    private DatosSegurosDentalItemViewModel datosSegurosDental = new DatosSegurosDentalItemViewModel();

    public SimulacionDentalWelcomeViewModel()
    {
	}

	public override async Task Initialize()
	{
		await base.Initialize();
		try
		{
            IsBusy = true;
            Title = GetLocalizedText("Title");
            RutaImagen = await ObtenerImagen("segurodentalwelcome");
            await LoadSimulacionGuardada();

            // This runs after the image and list loads. If either of them throws, control jumps to
            // the catch and _flat stays unassigned.
            _flat = InputParameter?.Flat ?? new PropiedadesFlat { ProcessOrigin = "contratar productos" };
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


	/// <summary>
	/// Only entries whose Dni equals App.Usuario.NIF are kept. A null, rejected or empty response
	/// leaves the list empty, and SimulacionVisible then ends up false.
	/// </summary>
	private async Task LoadSimulacionGuardada()
	{
        var response = new List<SimulacionDentalListItemViewModel>();

        GetSimulacionesSeguroDentalResponse responseSimulacionSeguroDentalGuardado = await Mvx.IoCProvider.Resolve<ISegurosDentalManager>().ObtenerSimulacionesSeguroDental();

        if (responseSimulacionSeguroDentalGuardado != null && !responseSimulacionSeguroDentalGuardado.Rejected && responseSimulacionSeguroDentalGuardado.Simulaciones is not null && responseSimulacionSeguroDentalGuardado.Simulaciones.Any())
        {
            foreach (var simulacionGuardada in responseSimulacionSeguroDentalGuardado.Simulaciones)
            {
                if (simulacionGuardada.Dni == App.Usuario.NIF)
                {
                    var simulacionGuardadaItem = new SimulacionDentalListItemViewModel()
                    {
                        Nombre = GetLocalizedText("SeguroDental"),
                        FechaSimulacion = simulacionGuardada.FechaSimulacion,
                        FechaSimulacionStr = simulacionGuardada.FechaSimulacion.ToString("dd/MMM/yyyy").Replace(".", ""),
                        IdOperacion = simulacionGuardada.IdOperacion,
                        NIF = simulacionGuardada.Dni,
                    };

                    response.Add(simulacionGuardadaItem);

                }

            }

        }

        // Items are sorted by FechaSimulacion, newest first, so the most recent simulation appears
        // at the top.
        Simulaciones = response?.OrderByDescending(s => s.FechaSimulacion).ToList(); ;
        // The saved-simulations section is shown only when at least one simulation matched the
        // current user.
        SimulacionVisible = Simulaciones.Any() ;
    }

    public bool SimulacionVisible
    {
        get => _SimulacionVisible;
        set
        {
            SetProperty(ref _SimulacionVisible, value);
        }
    }

    public byte[] RutaImagen
    {
        get => _rutaImagen;
        set
        {
            SetProperty(ref _rutaImagen, value);
        }
    }

    public List<SimulacionDentalListItemViewModel> Simulaciones
    {
        get => _Simulaciones;
        set
        {
            SetProperty(ref _Simulaciones, value);
        }
    }

    private IMvxAsyncCommand<SimulacionDentalListItemViewModel> _seleccionarSimulacionGuardadaCommand;

    public IMvxAsyncCommand<SimulacionDentalListItemViewModel> SeleccionarSimulacionGuardadaCommand
        => _seleccionarSimulacionGuardadaCommand ??= new MvxAsyncCommand<SimulacionDentalListItemViewModel>(
            async simulacion => await ExecuteSeleccionarSimulacionGuardadaCommand(simulacion), (SimulacionDentalListItemViewModel simulacion) => CanExecuteSeleccionarSimulacionGuardadaCommand());

    /// <summary>
    /// The full simulation is fetched by IdOperacion and mapped into datosSegurosDental. FormasPago
    /// becomes the selected payment form, Modalidad.PrimaTotalSeguro the policy total, and
    /// Modalidad.PrimaTotalPorPago the first receipt.
    /// </summary>
    private async Task ExecuteSeleccionarSimulacionGuardadaCommand(SimulacionDentalListItemViewModel simulacion)
    {
        try
        {
            IsBusy = true;

            GetSimulacionSeguroDentalResponse simulacionSeguroDental = await Mvx.IoCProvider.Resolve<ISegurosDentalManager>().ObtenerSimulacion(simulacion.IdOperacion);

            datosSegurosDental.Tomador = simulacionSeguroDental.Tomador;
            datosSegurosDental.Asegurados = MappingAsegurados(simulacionSeguroDental.Asegurados);
            datosSegurosDental.FormaPagoSeleccionada = simulacionSeguroDental.FormasPago;
            datosSegurosDental.FechaEfecto = simulacionSeguroDental.FechaEfecto;
            datosSegurosDental.TotalPoliza = simulacionSeguroDental.Modalidad.PrimaTotalSeguro;
            datosSegurosDental.PrimerRecibo = simulacionSeguroDental.Modalidad.PrimaTotalPorPago;
            // This records which saved simulation the data came from, alongside the copied values.
            datosSegurosDental.IdOperacionSimulacionGuardada = simulacion.IdOperacion;


            var args = new SimulacionDentalPresupuestoViewModelArgs
            {
                Flat = _flat,
                DatosSeguroDental = datosSegurosDental,
                
            };
            await _navigationService.Navigate<SimulacionDentalPresupuestoViewModel, SimulacionDentalPresupuestoViewModelArgs>(args);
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

    private bool CanExecuteSeleccionarSimulacionGuardadaCommand() => true;

    /// <summary>
    /// Only FechaNacimiento is carried over from each insured person, plus its text in dd/MM/yyyy
    /// form: two-digit day and month and a four-digit year, separated by slashes. The order of the
    /// input is kept.
    /// </summary>
    private ObservableCollection<AseguradoDentalItemViewModel> MappingAsegurados(IEnumerable<AseguradoDental> asegurados)
    {
        var aseguradosView = new ObservableCollection<AseguradoDentalItemViewModel>();

        foreach (var aseguradoResponse in asegurados)
        {
            var asegurado = new AseguradoDentalItemViewModel()
            {
                FechaNacimiento = aseguradoResponse.FechaNacimiento,
                FechaNacimientoStr = aseguradoResponse.FechaNacimiento.ToString("dd/MM/yyyy")
            };
            aseguradosView.Add(asegurado);
        }

        return aseguradosView;
    }

    private IMvxAsyncCommand _continuarCommand;
    public IMvxAsyncCommand ContinuarCommand
        => _continuarCommand ??= new MvxAsyncCommand(
            () => ExecuteContinuarCommand(), CanExecuteContinuarCommand);

    /// <summary>
    /// A new simulation is started here, so only Flat is passed and the shared datosSegurosDental
    /// is not sent on.
    /// </summary>
    private async Task ExecuteContinuarCommand()
    {
        try
        {
            var args = new SimulacionDentalAseguradosViewModelArgs
            {
                Flat = _flat,
            };
            await _navigationService.Navigate<SimulacionDentalAseguradosViewModel, SimulacionDentalAseguradosViewModelArgs>(args);
            
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    private bool CanExecuteContinuarCommand() => true;


    /// <summary>
    /// Back navigation is overridden to close this view model through the navigation service.
    /// </summary>
    public override async Task OnBackNavigation()
    {
        await _navigationService.Close(this);
        return;
    }


}

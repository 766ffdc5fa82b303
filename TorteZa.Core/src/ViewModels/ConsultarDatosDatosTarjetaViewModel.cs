/*
 * Shows a card's name, number, plastic image, expiry date and CVV, all taken from the navigation
 * arguments, and adds three screen actions: copy the number to the clipboard, open a PDF receipt
 * fetched by operation id, and reset navigation to the root view. Initialize loads the fields
 * under IsBusy. Any exception goes to HandleTalvotixError with its second argument set to true,
 * while the commands call it without that argument. The three visibility flags (number, expiry,
 * CVV) are linked in their setters: setting one to true sets the other two to false, so after any
 * such assignment at most one of them is visible.
 */
using TorteZa.Core.Managers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using TorteZa.Core.JaltatixManagers;
using Microsoft.Maui.ApplicationModel.DataTransfer;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Arguments filled by the caller. LoadDatos reads Tarjeta, FechaCaducidad and CVV, and
/// GuardarJustificanteCommand reads IdOperacion.
/// </summary>
public class ConsultarDatosDatosTarjetaViewModelArgs : BaseViewModelArgs
{
	public TarjetasItemViewModel Tarjeta { get; set; }
	public DateTime? FechaCaducidad { get; set; }
	public string CVV { get; set; }
	public string IdOperacion { get; set; }
}

public class ConsultarDatosDatosTarjetaViewModel : BaseReturnableWizardViewModel<ConsultarDatosDatosTarjetaViewModelArgs>
{
	private readonly IDocumentManager _documentManager;

	public override bool UsarAspaParaCancelar => true;
	protected override bool IsNonReturnableCheckpoint => true;

	public ConsultarDatosDatosTarjetaViewModel()
	{
		// Resolved once when the view model is built and reused by every receipt request. The
		// null-forgiving operators only silence compiler warnings and add no runtime check.
		_documentManager = Mvx.IoCProvider!.Resolve<IDocumentManager>()!;
	}
	public override async Task Initialize()
	{
		await base.Initialize();

		try
		{
			// IsBusy is cleared in the finally block, so the busy state also ends when LoadDatos
			// throws.
			IsBusy = true;
			Title = GetLocalizedText("Title");
			LoadDatos();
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
	/// A null InputParameter, or a null Tarjeta inside it, throws here. Initialize catches the
	/// exception and passes it to HandleTalvotixError.
	/// </summary>
	private void LoadDatos()
	{
		NombreTarjeta = InputParameter?.Tarjeta.Nombre;
		NumeroTarjeta = InputParameter?.Tarjeta.Numero;
		Plastico = InputParameter?.Tarjeta.Plastico;
		FechaCaducidad = InputParameter!.FechaCaducidad;
		// In "MM/yy" the "/" is replaced by the current culture's date separator, so the last day
		// of March 2027 gives "03/27" where that separator is "/". A null expiry leaves this
		// string null.
		FechaCaducidadStr = FechaCaducidad?.ToString("MM/yy");
		Cvv = InputParameter?.CVV;
	}
	#region Variables

	private string? _Plastico;
	public string? Plastico
	{
		get { return _Plastico; }
		set { SetProperty(ref _Plastico, value); }
	}

	private string? _NombreTarjeta;
	public string? NombreTarjeta
	{
		get { return _NombreTarjeta; }
		set { SetProperty(ref _NombreTarjeta, value); }
	}

	private string? _NumeroTarjeta;
	public string? NumeroTarjeta
	{
		get { return _NumeroTarjeta; }
		set { SetProperty(ref _NumeroTarjeta, value); }
	}

	private bool _numeroTarjetaVisible;
	public bool NumeroTarjetaVisible
	{
		get => _numeroTarjetaVisible;
		set
		{
			SetProperty(ref _numeroTarjetaVisible, value);
			if (value)
			{
				// The chained assignment sets CvvVisible to false and then FechaCaducidadVisible
				// to false. Because both are set to false, their own setters do not cascade back
				// here.
				FechaCaducidadVisible = CvvVisible = false;
			}
		}
	}

	private bool _numeroCopiadoVisible;
	/// <summary>
	/// Set to true after a successful copy. Nothing in this class sets it back to false.
	/// </summary>
	public bool NumeroCopiadoVisible
	{
		get => _numeroCopiadoVisible;
		set
		{
			SetProperty(ref _numeroCopiadoVisible, value);
		}
	}

	private DateTime? _FechaCaducidad;
	public DateTime? FechaCaducidad
	{
		get { return _FechaCaducidad; }
		set { SetProperty(ref _FechaCaducidad, value); }
	}

	private string? _fechaCaducidadStr;
	public string? FechaCaducidadStr
	{
		get { return _fechaCaducidadStr; }
		set { SetProperty(ref _fechaCaducidadStr, value); }
	}

	private bool _fechaCaducidadVisible;
	public bool FechaCaducidadVisible
	{
		get => _fechaCaducidadVisible;
		set
		{
			SetProperty(ref _fechaCaducidadVisible, value);
			if (value)
			{
				// This is the same exclusivity rule as in NumeroTarjetaVisible, applied to the
				// number and CVV flags.
				NumeroTarjetaVisible = CvvVisible = false;
			}
		}
	}

	private string _Cvv;
	public string Cvv
	{
		get { return _Cvv; }
		set { SetProperty(ref _Cvv, value); }
	}

	private bool _cvvVisible;
	public bool CvvVisible
	{
		get => _cvvVisible;
		set
		{
			SetProperty(ref _cvvVisible, value);
			if (value)
			{
				// This is the same exclusivity rule, here hiding the number and the expiry date
				// when the CVV is shown.
				NumeroTarjetaVisible = FechaCaducidadVisible = false;
			}
		}
	}

	#endregion Variables

	#region Commands

	private MvxCommand _ofuscarNumeroTarjetaCommand;
	public IMvxCommand OfuscarNumeroTarjetaCommand => _ofuscarNumeroTarjetaCommand ??= new MvxCommand(ExecuteOfuscarNumeroTarjetaCommand);
	private void ExecuteOfuscarNumeroTarjetaCommand()
	{
		// Toggles the flag. Turning it on hides the expiry date and CVV through the setter, while
		// turning it off leaves the other two flags unchanged.
		NumeroTarjetaVisible = !NumeroTarjetaVisible;
	}

	private MvxAsyncCommand _copiarNumeroTarjetaCommand;
	public IMvxAsyncCommand CopiarNumeroTarjetaCommand => _copiarNumeroTarjetaCommand ??= new MvxAsyncCommand(async () =>
		{
			await ExecuteCopiarNumeroTarjetaCommand();
		},
		() => CanExecuteCopiarNumeroTarjetaCommand());
	private async Task ExecuteCopiarNumeroTarjetaCommand()
	{
		try
		{
			// A null number copies an empty string. The "copied" flag is raised only if the
			// clipboard write completes without throwing.
			await Clipboard.SetTextAsync(NumeroTarjeta ?? "");
			NumeroCopiadoVisible = true;
		}
		catch (Exception ex)
		{
			await HandleTalvotixError(ex);
		}
	}
	private bool CanExecuteCopiarNumeroTarjetaCommand()
	{
		// Always true, so the copy command is always enabled.
		return true;
	}

	private MvxCommand _visualizarFechaCaducidadCommand;
	public IMvxCommand VisualizarFechaCaducidadCommand => _visualizarFechaCaducidadCommand ??= new MvxCommand(ExecuteVisualizarFechaCaducidadCommand);
	private void ExecuteVisualizarFechaCaducidadCommand()
	{
		FechaCaducidadVisible = !FechaCaducidadVisible;
	}

	private MvxCommand _visualizarCvvCommand;
	public IMvxCommand VisualizarCvvCommand => _visualizarCvvCommand ??= new MvxCommand(ExecuteVisualizarCvvCommand);
	private void ExecuteVisualizarCvvCommand()
	{
		CvvVisible = !CvvVisible;
	}


	private MvxAsyncCommand _guardarJustificanteCommand;
	public IMvxAsyncCommand GuardarJustificanteCommand => _guardarJustificanteCommand ??= new MvxAsyncCommand(async () =>
	{
		await ExecuteGuardarJustificanteCommand();
	},
		() => CanExecuteGuardarJustificanteCommand());
	private async Task ExecuteGuardarJustificanteCommand()
	{
		try
        {
            // This flag is separate from IsBusy, so a receipt download can show its own indicator.
            // The finally block clears it on both success and failure.
            IsBusyDocumento = true;
            var tarjetasHttpClient = Mvx.IoCProvider!.Resolve<TorteZa.Core.JaltatixManagers.Tarjetas.ITarjetasOperatoriaManager>()!;
			// The operation id is read from the arguments. A null InputParameter throws here, and
			// the catch block reports it.
			var justificante = await tarjetasHttpClient.GetJustificanteConsultarCvvTarjeta(InputParameter!.IdOperacion);
            // The PDF name is the current date as two-digit day, two-digit month and four-digit
            // year with no separators, then an underscore, then the name returned with the
            // receipt. The screen title is passed as the third argument.
            await _documentManager.OpenPdf(justificante.Justificante, DateTime.Now.ToString("ddMMyyyy") + "_" + justificante.Nombre, Title);
		}
		catch (Exception ex)
		{
            await HandleTalvotixError(ex);
        }
        finally
        { 
            IsBusyDocumento = false;
        }
    }
	private bool CanExecuteGuardarJustificanteCommand()
	{
		return true;
	}

	private MvxAsyncCommand _volverAInicioCommand;
	public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ??= new MvxAsyncCommand(async () =>
	{
		await ExecuteVolverAInicioCommand();
	},
		() => CanExecuteVolverAInicioCommand());
	/// <summary>
	/// Resets presentation to the root view instead of pushing a new page. Any failure goes to
	/// HandleTalvotixError.
	/// </summary>
	private async Task ExecuteVolverAInicioCommand()
	{

		try
        {
            await _navigationService.ChangePresentation(new RootViewPresentationHint());
		}
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }
    private bool CanExecuteVolverAInicioCommand()
	{
		return true;
	}
	#endregion Commands
}

/*
 * Shows the receipt for a cancelled fund order. Initialize requests the cancellation receipt using
 * the signing operation id, keeps the response, and saves its bytes to a file whose path is
 * exposed for the view. The save command reopens the stored receipt as a PDF. The close command
 * goes back, and the summary command moves on with the original operation id, transaction id and
 * fund from the input.
 */
namespace TorteZa.Core.ViewModels
{
 using System;
 using System.Threading.Tasks;
 using MvvmCross;
 using MvvmCross.Commands;
 using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
 using TorteZa.Core.JaltatixManagers;
 using TorteZa.Core.Managers;

/// <summary>
/// Carries two ids: IdOperacionFirma is used to request the receipt, while IdOperacion is forwarded
/// to the summary screen.
/// </summary>
public class AnularOrdenFondosInversionConfirmacionViewModelArgs
{
	public Guid IdOperacion { get; set; }

	public Guid IdOperacionFirma { get; set; }

	public string TransactionID { get; set; }

	public FondoInversionOperacionItemViewModel Fondo { get; set; }
}

public class AnularOrdenFondosInversionConfirmacionViewModel : BaseReturnableWizardViewModel<AnularOrdenFondosInversionConfirmacionViewModelArgs>
{

	/// <summary>
	/// Holds the receipt fetched in Initialize. It stays null if that request failed, in which case
	/// the save command shows an error dialog instead of opening a file.
	/// </summary>
	private GetJustificanteResponse justificante;
	private IMvxAsyncCommand _guardarJustificanteCommand;
	protected override bool IsNonReturnableCheckpoint => true;

	public override bool UsarAspaParaCancelar => true;

public override async Task Initialize()
{
    await base.Initialize();

    try
    {
        IsBusy = true;

        Title = GetLocalizedText(nameof(Title));
		IFondosManager fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();
		// The receipt is requested as a cancellation action for the fund's account and operation
		// type.
		var input = new GetJustificanteRequest()
		{
			IdOperacion = InputParameter.IdOperacionFirma,
			Cuenta = InputParameter.Fondo.NumeroCuenta,
			TipoOperacion = InputParameter.Fondo.TipoOperacion,
			Accion = TipoAccionFondo.ANULACION,
		};

		// The receipt is fetched and saved as soon as the screen opens. Any failure is routed to
		// HandleTalvotixError with true, the same flag the other screens pass from Initialize.
		GetJustificanteResponse response = await fondosManager.ObtenerJustificante(input);
		justificante = response;
		// Filepath is set only after both the fetch and the save succeed. An exception in either
		// leaves it unset.
		Filepath = await Mvx.IoCProvider.Resolve<IDocumentManager>().SaveFileFromByteArray(this.justificante.Justificante, this.justificante.Nombre);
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

    public IMvxAsyncCommand GuardarJustificanteCommand => _guardarJustificanteCommand
											?? (_guardarJustificanteCommand = new MvxAsyncCommand(
												async () => await ExecuteGuardarJustificanteCommand(),
												() => CanExecuteGuardarJustificanteCommand()
											));

	private async Task ExecuteGuardarJustificanteCommand()
	{
		try
		{
			// Checks both the response and its byte content. The opened file is named as the
			// receipt name, an underscore, today's date in ddMMyyyy, then ".pdf".
			if (justificante is not null && justificante.Justificante is not null)
			{
				await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(justificante?.Justificante, justificante?.Nombre + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", justificante?.Nombre);
			}
			else
			{
				await _navigationService.ShowAlertDialogAsync("MensajeError", GetLocalizedSharedText("ErrorTitle"),GetLocalizedSharedText("Ok"));
			}
		}
		catch (Exception ex)
		{
			await HandleTalvotixError(ex);
		}
	}

	private bool CanExecuteGuardarJustificanteCommand()
	{
		return true;
	}

	/// <summary>
	/// Only delegates to the base implementation. CerrarCommand uses it to leave the screen.
	/// </summary>
	public override async Task OnBackNavigation()
	{
		await base.OnBackNavigation();
	}

    /// <summary>
    /// Gets the cerrar command on the basis of to IMvxAsyncCommand .
    /// </summary>
    public IMvxAsyncCommand CerrarCommand
    {
        get
        {
            cerrarCommand = cerrarCommand ?? new MvxAsyncCommand(
                async () => await ExecuteCerrarCommand());
            return cerrarCommand;
        }
    }

    private async Task ExecuteCerrarCommand()
    {
        await OnBackNavigation();
	}

    /// <summary>
    /// Gets or sets the filepath on the basis of to string .
    /// </summary>
    public string Filepath
    {
        get { return filepath; }
        set { SetProperty(ref filepath, value); }
    }

    private IMvxAsyncCommand cerrarCommand;
    private string filepath;

    private IMvxAsyncCommand _verResumenCommand;

	public IMvxAsyncCommand VerResumenCommand => _verResumenCommand
                                        ?? (_verResumenCommand = new MvxAsyncCommand(
                                            async () => await ExecuteVerResumenCommand(),
                                            () => CanExecuteVerResumenCommand()
                                        ));

	/// <summary>
    /// Ejecuta Se lanza el comando para ver el resumen del viewmodel .
    /// </summary>
    private async Task ExecuteVerResumenCommand()
	{
		try
		{
			// The summary receives the original IdOperacion, not the signing id used for the
			// receipt.
			var newArgs = new AnularOrdenFondosInversionResumenViewModelArgs
			{
				IdOperacion = InputParameter.IdOperacion,
				TransactionID = InputParameter.TransactionID,
				Fondo = InputParameter.Fondo
			};

			await _navigationService.Navigate<AnularOrdenFondosInversionResumenViewModel, AnularOrdenFondosInversionResumenViewModelArgs>(newArgs);
		}
		catch (Exception ex)
		{
			await HandleTalvotixError(ex);
		}
	}

    private bool CanExecuteVerResumenCommand()
        => true;
}
}

namespace TorteZa.Core.ViewModels
{
 using System;
 using System.Threading.Tasks;
 using MvvmCross.Commands;

/// <summary>
/// Input for the detail of the order to be cancelled. Fondo supplies every displayed value.
/// </summary>
public class AnularOrdenFondosInversionDetalleViewModelArgs
{
	public Guid IdOperacion { get; set; }

	public string TransactionID { get; set; }

	public FondoInversionOperacionItemViewModel Fondo { get; set; }
}

/// <summary>
/// Read-only detail screen for a pending fund order, from which the user starts the cancellation.
/// </summary>
public class AnularOrdenFondosInversionDetalleViewModel : BaseReturnableWizardViewModel<AnularOrdenFondosInversionDetalleViewModelArgs>
{
	private string cuenta;
	private string ordenes;
	private string iSIN;
	private string importe;
	private AmountViewModel comision;
	private decimal participaciones;
	private string orden;
	private string aplica;
	private IMvxAsyncCommand _anularOrdenCommand;
	protected override bool IsNonReturnableCheckpoint => true;

	public override bool UsarAspaParaCancelar => true;

public override async Task Initialize()
{
    await base.Initialize();

    try
    {
	    IsBusy = true;

		Title = GetLocalizedText(nameof(Title));
        Cuenta = InputParameter.Fondo.NombreCuenta;
        Ordenes = InputParameter.Fondo.NombreFondo;
        ISIN = InputParameter.Fondo.ISIN;
        Comision = InputParameter.Fondo.Comision;
        Participaciones = InputParameter.Fondo.Participaciones;
        // ImporteStr is a localized format string with the amount as placeholder {0}.
        Importe = string.Format(GetLocalizedText("ImporteStr"), InputParameter.Fondo.Importe);

        // Dates are optional. When a date is absent, the Orden or Aplica field stays null and the
        // view shows nothing for it.
        if (InputParameter.Fondo.Orden.HasValue)
        {
            // The format is fixed to day/month/year whatever the device locale, for example
            // 07/03/2024.
            Orden = InputParameter.Fondo.Orden.Value.ToString("dd/MM/yyyy");
        }

        if (InputParameter.Fondo.Aplica.HasValue)
        {
            Aplica = InputParameter.Fondo.Aplica.Value.ToString("dd/MM/yyyy");
        }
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
    /// Gets or sets the cuenta on the basis of to string .
    /// </summary>
    public string Cuenta
    {
        get { return cuenta; }
        set { SetProperty(ref cuenta, value); }
    }

    /// <summary>
    /// Gets or sets the ordenes on the basis of to string .
    /// </summary>
    public string Ordenes
    {
        get { return ordenes; }
        set { SetProperty (ref ordenes, value); }
    }

    /// <summary>
    /// Gets or sets the isin on the basis of to string .
    /// </summary>
    public string ISIN
    {
        get { return iSIN; }
        set { SetProperty(ref iSIN, value); }
    }

    /// <summary>
    /// Gets or sets the importe on the basis of to string .
    /// </summary>
    public string Importe
    {
        get { return importe; }
        set { SetProperty(ref importe, value); }
    }

    /// <summary>
    /// Gets or sets the comision on the basis of to AmountViewModel .
    /// </summary>
    public AmountViewModel Comision
    {
        get { return comision; }
        set { SetProperty(ref comision, value); }
    }

    /// <summary>
    /// Gets or sets the participaciones on the basis of to decimal .
    /// </summary>
    public decimal Participaciones
    {
        get { return participaciones; }
        set { SetProperty(ref participaciones, value); }
    }

    /// <summary>
    /// Gets or sets the orden on the basis of to string .
    /// </summary>
    public string Orden
    {
        get { return orden; }
        set { SetProperty(ref orden, value); }
    }

    /// <summary>
    /// Gets or sets the aplica on the basis of to string .
    /// </summary>
    public string Aplica
    {
        get { return aplica; }
        set { SetProperty(ref aplica, value); }
    }

    public IMvxAsyncCommand AnularOrdenCommand => _anularOrdenCommand
                                        ?? (_anularOrdenCommand = new MvxAsyncCommand(
                                            async () => await ExecuteAnularOrdenCommand(),
                                            () => CanExecuteAnularOrdenCommand()
                                        ));

    /// <summary>
    /// Hands the same operation, transaction and fund on to the signing screen. No server call is
    /// made here.
    /// </summary>
    private async Task ExecuteAnularOrdenCommand()
	{
		try
		{
			var newArgs = new AnularOrdenFondosInversionFirmaViewModelArgs
			{
				IdOperacion = InputParameter.IdOperacion,
				TransactionID = InputParameter.TransactionID,
				Fondo = InputParameter.Fondo
			};

			await _navigationService.Navigate<AnularOrdenFondosInversionFirmaViewModel, AnularOrdenFondosInversionFirmaViewModelArgs>(newArgs);
		}
		catch (Exception ex)
		{
			await HandleTalvotixError(ex);
		}
	}

	private bool CanExecuteAnularOrdenCommand()
	{
		return true;
	}
}
}

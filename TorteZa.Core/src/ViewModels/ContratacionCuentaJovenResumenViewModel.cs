/*
 * Summary screen shown after a youth account is opened: it displays the holder, DNI, account
 * number and opening date taken from the navigation arguments. Two commands fetch the contract or
 * the annex for the operation id and open each as a PDF. Each sets its own 'read' flag on success
 * and clears it on failure. Analytics states are recorded when the summary loads and after the
 * contract opens. Going home and cancelling both reset navigation to the root presentation.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.AltaCuenta;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// The arguments supply IdOperacion for the document requests and Flat for the analytics fields.
/// </summary>
public class ContratacionCuentaJovenResumenViewModel : BaseReturnableWizardViewModel<ContratacionCuentaJovenResumenViewModelArgs>
{

    #region Variables

    /// <summary>
    /// Both managers are resolved once in the constructor and shared by the two document commands.
    /// </summary>
    private readonly IAltaCuentasManager _altaCuentasManager;
    private readonly IDocumentManager _documentManager;

    private string _titular;
    private string _DNI;
    private string _numeroCuenta;
    private string _fechaContratacion;
    private IMvxAsyncCommand _leerContratoCommand;
    /// <summary>
    /// Starts false. It becomes true only after ObtenerContratoAlta and OpenPdf both finish without
    /// throwing, and goes back to false on any later failure.
    /// </summary>
    private bool _documentoContractualLeido;
    private IMvxAsyncCommand _leerAnexoCommand;
    private bool _documentoAnexoLeido;

    private IMvxCommand _irAInicioCommand;
    #endregion

    protected override bool IsNonReturnableCheckpoint => true;
    public override bool UsarAspaParaCancelar => true;
    public ContratacionCuentaJovenResumenViewModel() : base()
    {
        _altaCuentasManager = Mvx.IoCProvider.Resolve<IAltaCuentasManager>();
        _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
    }

    //Inicice del la clase, lance automaticamente
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;
            Title = GetLocalizedText(nameof(Title));
           
            // Waits 300 ms before loading the data, and IsBusy stays true for the whole wait.
            await Task.Delay(300);
            LoadData();

            // Runs after LoadData, so if reading the arguments throws, the summary state is not
            // tracked.
            RegistrarResumenContratacionCuentaJovenFlat();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, true, "Client Operation", string.Empty, -1, "https://www.bank.example/forms/informacion");
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Copies the four strings exactly as given, with no formatting or null checks, so any null
    /// value appears as an empty binding.
    /// </summary>
    private void LoadData()
    {
        Titular = InputParameter.Titular;
        DNI = InputParameter.DNI;
        FechaContratacion = InputParameter.FechaContratacion;
        NumeroCuenta = InputParameter.NumeroCuenta;
    }


    public string Titular { get => _titular; set => SetProperty(ref _titular, value); }
    public string DNI { get => _DNI; set => SetProperty(ref _DNI, value); }
    public string NumeroCuenta { get => _numeroCuenta; set => SetProperty(ref _numeroCuenta, value); }

    public string FechaContratacion { get => _fechaContratacion; set => SetProperty(ref _fechaContratacion, value); }

    public IMvxAsyncCommand LeerContratoCommand => _leerContratoCommand
            ?? (_leerContratoCommand = new MvxAsyncCommand(
                async () => await ExecuteLeerContratoCommand(),
                () => CanExecuteLeerContratoCommand()));

    /// <summary>
    /// IsBusyDocumento covers both the fetch and the PDF opening. The file name is
    /// "ContratoCuentaJoven_" plus today's date in ddMMyyyy form plus ".pdf", so opening the
    /// contract twice on the same day reuses the same name.
    /// </summary>
    private async Task ExecuteLeerContratoCommand()
    {
        try
        {
            IsBusyDocumento = true;

            ObtenerContratoAltaCuentaResponse response = await _altaCuentasManager.ObtenerContratoAlta(InputParameter.IdOperacion);

            await _documentManager.OpenPdf(response.Documento, "ContratoCuentaJoven_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", "Contrato Alta Cuenta Joven");

            DocumentoContractualLeido = true;
            // Only the contract records an analytics state; the annex command has no matching
            // call.
            RegistrarContratoContratacionCuentaJovenFlat();
        }
        catch (Exception ex)
        {
            // A failed read clears the flag even if an earlier attempt had set it.
            DocumentoContractualLeido = false;
            await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.bank.example/forms/informacion");
        }
        finally
        {
            IsBusyDocumento = false;
        }
    }
    private bool CanExecuteLeerContratoCommand() => true;
    public bool DocumentoContractualLeido { get => _documentoContractualLeido; set => SetProperty(ref _documentoContractualLeido, value); }

    public IMvxAsyncCommand LeerAnexoCommand => _leerAnexoCommand
            ?? (_leerAnexoCommand = new MvxAsyncCommand(
                async () => await ExecuteLeerAnexoCommand(),
                () => CanExecuteLeerAnexoCommand()));

    /// <summary>
    /// Works like the contract command but uses ObtenerAnexoAlta and the "AnexoCuentaJoven_"
    /// prefix. It sets DocumentoAnexoLeido and records no tracking.
    /// </summary>
    private async Task ExecuteLeerAnexoCommand()
    {
        try
        {
            IsBusyDocumento = true;

            ObtenerAnexoAltaCuentaResponse response = await _altaCuentasManager.ObtenerAnexoAlta(InputParameter.IdOperacion);

            await _documentManager.OpenPdf(response.Documento, "AnexoCuentaJoven_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", "Anexo Alta Cuenta Joven");

            DocumentoAnexoLeido = true;
        }
        catch (Exception ex)
        {
            DocumentoAnexoLeido = false;
            await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.bank.example/forms/informacion");
        }
        finally
        {
            IsBusyDocumento = false;
        }
    }
    private bool CanExecuteLeerAnexoCommand() => true;
    public bool DocumentoAnexoLeido { get => _documentoAnexoLeido; set => SetProperty(ref _documentoAnexoLeido, value); }
    /// <summary>
    /// Unlike the document commands this is a plain MvxCommand wrapping an async lambda, so Execute
    /// returns before the navigation finishes. Errors are still caught inside
    /// IrAInicioCommandExecute.
    /// </summary>
    public IMvxCommand IrAInicioCommand => _irAInicioCommand
            ?? (_irAInicioCommand = new MvxCommand(async () => await IrAInicioCommandExecute()));

    /// <summary>
    /// On iOS it sets IsBusy and waits 100 ms before resetting to the root presentation; other
    /// platforms reset immediately. The finally block clears IsBusy on both paths.
    /// </summary>
    private async Task IrAInicioCommandExecute()
    {
        try
        {
            if (App.IsiOS())
            {
                IsBusy = true;
                await Task.Delay(100);
                await _navigationService.ChangePresentation(new RootViewPresentationHint(true));

            }
			else
			{
				await _navigationService.ChangePresentation(new RootViewPresentationHint(true));
			}
		}
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.bank.example/forms/informacion");
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Calls the method directly rather than through the command, so the cancel request waits for
    /// the navigation and then returns true.
    /// </summary>
    public override async Task<bool> OnCancelRequested()
    {
        await IrAInicioCommandExecute();
        return true;
    }

    #region Adobe

    /// <summary>
    /// Returns null; this screen sends its tracking data through the TrackState calls below.
    /// </summary>
    public override  Dictionary<string, string> GenerarDataLayer() => null;

    /// <summary>
    /// Records the "resumen operacion" subsection with fixed product type, area, process type and
    /// term. The other fields come from InputParameter.Flat through null-conditional access, so a
    /// missing Flat yields null fields rather than an exception.
    /// </summary>
    private void RegistrarResumenContratacionCuentaJovenFlat() =>
    TrackState(new DataLayerBuilder()
            .WithSubsections("cuentas", "contratacion cuenta joven", "resumen operacion", "", "", "")
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductType("cuentas")
            .WithProductArea("particulares")
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessType("contratacion")
            .WithProcessName(InputParameter?.Flat?.ProcessName)
            .WithProcessTerm("en solitario")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .Build()
            );

    /// <summary>
    /// Identical to the summary state except that the third subsection is "detalle operacion"; it
    /// runs only after the contract opens successfully.
    /// </summary>
    private void RegistrarContratoContratacionCuentaJovenFlat() =>
    TrackState(new DataLayerBuilder()
            .WithSubsections("cuentas", "contratacion cuenta joven", "detalle operacion", "", "", "")
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductType("cuentas")
            .WithProductArea("particulares")
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessType("contratacion")
            .WithProcessName(InputParameter?.Flat?.ProcessName)
            .WithProcessTerm("en solitario")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .Build()
            );
    #endregion
}

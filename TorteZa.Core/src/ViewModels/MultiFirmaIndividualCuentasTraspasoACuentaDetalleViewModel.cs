/*
 * Shows the detail of one pending account-to-account transfer that is waiting for the user's
 * signature. Initialize reads the FirmasPendientesItemViewModel from the navigation argument and
 * loads the transfer through ITraspasosManager. It fills the bindable fields and the list of
 * completed signatures, then reports the "resumen" analytics state. The PropiedadesFlat created in
 * Initialize is updated by RegistrarResumenFirmaIndividualFlat and passed on by FirmarCommand to
 * MultiFirmaIndividualFirmaViewModel. ConsultarBancaDigitalCommand opens the configured web
 * banking URL and closes this screen.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Traspasos;
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using MvvmCross;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Navigation argument: the pending-signature item whose IdOperacion, parsed as a GUID, selects the
/// transfer to load.
/// </summary>
public class MultiFirmaIndividualCuentasTraspasoACuentaDetalleViewModelArgs
{
    public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
}

public class MultiFirmaIndividualCuentasTraspasoACuentaDetalleViewModel : BaseWizardViewModel<MultiFirmaIndividualCuentasTraspasoACuentaDetalleViewModelArgs>
{
    public override bool UsarAspaParaCancelar => false;

    /// <summary>
    /// Analytics context created in Initialize with ProcessOrigin "dashboard"; later, FirmarCommand
    /// forwards this same instance to the signing screen.
    /// </summary>
    private PropiedadesFlat _flat;

    private bool _esOperacionFirmada;

    public bool EsOperacionFirmada
    {
        get => _esOperacionFirmada;
        set => SetProperty(ref _esOperacionFirmada, value);
    }

    private string _subtitulo;

    public string Subtitulo
    {
        get => _subtitulo;
        set => SetProperty(ref _subtitulo, value);
    }

    private string _usuarioCreador;

    public string UsuarioCreador
    {
        get => _usuarioCreador;
        set => SetProperty(ref _usuarioCreador, value);
    }

    private DateTime _fechaOperacion;

    public DateTime FechaOperacion
    {
        get => _fechaOperacion;
        set => SetProperty(ref _fechaOperacion, value);
    }

    private string _concepto;

    public string Concepto
    {
        get => _concepto;
        set => SetProperty(ref _concepto, value);
    }

    private string _titular;

    public string Titular
    {
        get => _titular;
        set => SetProperty(ref _titular, value);
    }

    private AmountViewModel _importe;

    public AmountViewModel Importe
    {
        get => _importe;
        set => SetProperty(ref _importe, value);
    }

    private AmountViewModel _comision;

    public AmountViewModel Comision
    {
        get => _comision;
        set => SetProperty(ref _comision, value);
    }

    private string _divisa;

    public string Divisa
    {
        get => _divisa;
        set => SetProperty(ref _divisa, value);
    }

    private string _cuentaCargo;

    public string CuentaCargo
    {
        get => _cuentaCargo;
        set => SetProperty(ref _cuentaCargo, value);
    }

    private string _cuentaBeneficiario;

    public string CuentaBeneficiario
    {
        get => _cuentaBeneficiario;
        set => SetProperty(ref _cuentaBeneficiario, value);
    }

    private string _beneficiario;

    public string Beneficiario
    {
        get => _beneficiario;
        set => SetProperty(ref _beneficiario, value);
    }

    /// <summary>
    /// Becomes true only when at least one signer has Firmado; otherwise it stays false and
    /// ListaFirmasCompletadas stays null.
    /// </summary>
    private bool _hayFirmasCompletadas;

    public bool HayFirmasCompletadas
    {
        get => _hayFirmasCompletadas;
        set => SetProperty(ref _hayFirmasCompletadas, value);
    }

    private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;

    public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
    {
        get => _listaFirmasCompletadas;
        set => SetProperty(ref _listaFirmasCompletadas, value);
    }

    #region Constructor

    public MultiFirmaIndividualCuentasTraspasoACuentaDetalleViewModel()
    {

    }

    #endregion
    #region Methods

    /// <summary>
    /// Base initialization runs before IsBusy is raised. Any failure, including a failed detail
    /// load, goes to HandleTalvotixError with true, and IsBusy is cleared in finally.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;

            Title = GetLocalizedText("Title");
            _flat = new PropiedadesFlat { ProcessOrigin = "dashboard" };

            // With no argument or no FirmaPendiente, the detail load is skipped, but the analytics
            // state is still registered.
            FirmasPendientesItemViewModel operacion = InputParameter?.FirmaPendiente;
            if (operacion != null)
            {
                await LoadDetalleInfo(operacion);
            }

            // Must follow LoadDetalleInfo because it copies Subtitulo into _flat.ProcessDetail;
            // with no operation, that value is null.
            RegistrarResumenFirmaIndividualFlat();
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
    ///     Carga el detalle de la operación.
    /// </summary>
    /// <param name="_operacion">Operacion.</param>
    private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
    {
        // new Guid throws FormatException if IdOperacion is not a valid GUID; the catch in
        // Initialize handles it with HandleTalvotixError(ex, true).
        GetDetalleMovimientoTraspasoResponse movimiento = await Mvx.IoCProvider.Resolve<ITraspasosManager>().GetDetalleMovimientoTraspaso(new Guid(_operacion.IdOperacion));
        // A null response leaves every field at its default, including FechaOperacion at
        // DateTime's default value.
        if (movimiento != null)
        {
            Subtitulo = _operacion.Subtitulo;
            UsuarioCreador = movimiento.NombreCreador;
            // Kept as a DateTime taken from FechaCreacion; no formatting is done here.
            FechaOperacion = movimiento.FechaCreacion;
            Concepto = movimiento.Concepto;
            // Titular repeats the creator's name, the same value as UsuarioCreador.
            Titular = movimiento.NombreCreador;
            // The amount is converted to double and tagged with the debit currency MonedaCargo,
            // which Divisa also shows.
            Importe = new AmountViewModel(movimiento.Importe.ToDouble(), movimiento.MonedaCargo);
            // Both IBANs are passed through OfuscarNumero before display.
            CuentaCargo = movimiento.IbanOrdenante.OfuscarNumero();
            CuentaBeneficiario = movimiento.IbanBeneficiario.OfuscarNumero();
            Divisa = movimiento.MonedaCargo;
            Beneficiario = movimiento.NombreBeneficiario;
            // Commission is fixed at 0.00 in "€", whatever the response holds.
            Comision = new AmountViewModel(0.00, "€");

            // A null DatosFirma skips the signer list; otherwise signers with Firmado set the flag
            // and are mapped in their original order.
            if (movimiento.DatosFirma != null)
            {
                if (movimiento.DatosFirma.DatosFirmantes.Where(_list => (_list.Firmado)).Any())
                {
                    HayFirmasCompletadas = true;
                    ListaFirmasCompletadas = MappingDatosFirmantes(movimiento.DatosFirma.DatosFirmantes.Where(_list => (_list.Firmado)));
                }
            }
        }
    }

    #region Mapping

    /// <summary>
    /// Labels each given signer "Firma n", counting from 1 over the already-filtered sequence.
    /// Three signed entries become "Firma 1" to "Firma 3", and no entries give an empty list.
    /// </summary>
    private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
    {
        List<DatosFirmasItemViewModel> datosFirmantes = new();

        int index = 0;
        foreach (Firmante firmas in _firmas)
        {
            index++;
            DatosFirmasItemViewModel datosFirmaItem = new()
            {
                NumFirma = $"Firma {index}",
                IdFirmante = firmas.IdFirmante,
                FechaCreacion = firmas.FechaFirma
            };
            datosFirmantes.Add(datosFirmaItem);
        }

        return datosFirmantes;
    }

    #endregion


    #endregion
    #region Commands

    private IMvxAsyncCommand _consultarBancaDigitalCommand;

    /// <summary>
    /// Built lazily and cached; it is always executable.
    /// </summary>
    public IMvxAsyncCommand ConsultarBancaDigitalCommand => _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), () => CanExecuteConsultarBancaDigitalCommand()));

    private async Task ExecuteConsultarBancaDigitalCommand()
    {
        try
        {
            // Fetches the web banking base URL, opens it externally, then closes this screen. A
            // failure before Close leaves the screen open and calls HandleTalvotixError with
            // false.
            var response = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
            Navigate(string.Empty, TorteZa.Core.Models.TipoAccion.ExternalWeb, response.Recurso, string.Empty, false);
            await _navigationService.Close(this);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteConsultarBancaDigitalCommand() => true;

    private IMvxAsyncCommand _firmarCommand;

    public IMvxAsyncCommand FirmarCommand => _firmarCommand ?? (_firmarCommand = new MvxAsyncCommand(async () => await ExecuteFirmarCommand(), () => CanExecuteFirmarCommand()));

    private async Task ExecuteFirmarCommand()
    {
        try
        {
            // Forwards the shared _flat and a single-item list with this transfer's id. A missing
            // InputParameter or FirmaPendiente throws here and is handled with false.
            MultiFirmaIndividualFirmaViewModelArgs viewModelArgs = new MultiFirmaIndividualFirmaViewModelArgs
            {
                Flat = _flat,
                Operaciones = new List<string> { InputParameter.FirmaPendiente.IdOperacion },
            };
            await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(viewModelArgs);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
    }

    private bool CanExecuteFirmarCommand() => true;

    #endregion

    #region Navigation

    /// <summary>
    /// Back closes this view model directly.
    /// </summary>
    public override async Task OnBackNavigation() => await _navigationService.Close(this);

    #endregion


    /// <summary>
    ///     Genera el viewcontext si este existe.
    /// </summary>
    /// <returns>viewcontext en la clase view.</returns>
    public override Dictionary<string, string> GenerarDataLayer()
    {
        // Returns null; analytics for this screen go through TrackState in
        // RegistrarResumenFirmaIndividualFlat.
        return null;
    }


    /// <summary>
    /// Sends step 1 ("1 resumen") of the individual signing flow with status iniciado. The product
    /// area is the user's TipoUsuario, and TransactionId is read from _flat.
    /// </summary>
    private void RegistrarResumenFirmaIndividualFlat()
    {
        _flat.ProcessDetail = Subtitulo;
        _flat.ProcessTerm = "operativa";

        TrackState(new AdobeAnalyticsService.DataLayerBuilder()
            .WithSubsections("firma", "operaciones pendientes de firma", "firma individual", "1 resumen", string.Empty, string.Empty)
            .WithProductType("firma")
            .WithProductArea(App.Usuario.TipoUsuario.ToString())
            .WithTransactionID(_flat.TransactionId)
            .WithProcessStep("1")
            .WithProcessType("firma")
            .WithProcessName("operaciones pendientes firma individual")
            .WithProcessStatus(AdobeAnalyticsService.Constants.Datalayer.VALUE_PROCESSSTATUS_INICIADO)
            .WithProcessTerm(_flat.ProcessTerm)
            .WithProcessOrigin(_flat.ProcessOrigin)
            .WithProcessDetail(_flat.ProcessDetail)
            .WithEvent(1, _flat.TransactionId)
            .Build());
    }

}

/*
 * Shows a generic detail screen for a pending operation awaiting signature, built only from data
 * already in the FirmasPendientesItemViewModel, with no service call. Initialize sets the title
 * from the item's Titulo or a localized fallback, copies the item's fields, and reports the
 * "resumen" analytics state through the shared PropiedadesFlat. FirmarPendientesCommand passes
 * that same PropiedadesFlat and the operation id to MultiFirmaIndividualFirmaViewModel.
 * ConsultarBancaDigitalCommand opens the configured web banking URL and closes this screen.
 */
using TorteZa.Core.JaltatixManagers;
using MvvmCross;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Navigation argument carrying the pending-signature item whose fields are shown as they are.
/// </summary>
public class MultiFirmaIndividualDefaultDetalleViewModelArgs
{
    public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
}

public class MultiFirmaIndividualDefaultDetalleViewModel : BaseWizardViewModel<MultiFirmaIndividualDefaultDetalleViewModelArgs>
{
    public override bool UsarAspaParaCancelar => false;

    private PropiedadesFlat _flat;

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

    #region Constructor

    public MultiFirmaIndividualDefaultDetalleViewModel()
    {

    }

    #endregion
    #region Methods

    /// <summary>
    /// Base initialization runs first, then IsBusy covers this screen's own setup. Failures go to
    /// HandleTalvotixError with true, and IsBusy is cleared in every case.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;

            FirmasPendientesItemViewModel operacion = InputParameter?.FirmaPendiente;
            // The item's Titulo wins; the localized "Title" text is used only when there is no
            // item or its Titulo is null.
            Title = operacion?.Titulo ?? GetLocalizedText("Title");

            _flat = new PropiedadesFlat { ProcessOrigin = "dashboard" };
            if (operacion != null)
            {
                // Runs synchronously: it only copies values that are already in memory.
                LoadDetalleInfo(operacion);
            }

            // Runs after the fields are copied so that Subtitulo reaches _flat.ProcessDetail; with
            // no item, that value is null.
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
    private void LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
    {
        Subtitulo = _operacion.Subtitulo;
        UsuarioCreador = _operacion.UsuarioCreador;
        FechaOperacion = _operacion.FechaCreacion;
        Concepto = _operacion.Concepto;
        // Titular is the signed-in user's full name from App.Usuario, not a field of the pending
        // item.
        Titular = App.Usuario.NombreCompleto;
    }

    #endregion
    #region Commands

    private IMvxAsyncCommand _consultarBancaDigitalCommand;

    public IMvxAsyncCommand ConsultarBancaDigitalCommand => _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), () => CanExecuteConsultarBancaDigitalCommand()));

    private async Task ExecuteConsultarBancaDigitalCommand()
    {
        try
        {
            // Fetches the web banking base URL, opens it as an external web action, then closes
            // this screen. On failure, HandleTalvotixError is called with false and the screen
            // stays.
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
    
    private IMvxAsyncCommand _firmarPendientesCommand;

    public IMvxAsyncCommand FirmarPendientesCommand => _firmarPendientesCommand ?? (_firmarPendientesCommand = new MvxAsyncCommand(async () => await ExecuteFirmarPendientesCommand(), () => CanExecuteFirmarPendientesCommand()));

    private async Task ExecuteFirmarPendientesCommand()
    {
        try
        {
            // Sends the shared _flat and this operation's id; a missing InputParameter or
            // FirmaPendiente throws here and is handled with false.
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

    private bool CanExecuteFirmarPendientesCommand() => true;

    #endregion

    #region Navigation

    public override async Task OnBackNavigation() => await _navigationService.Close(this);

    #endregion


    /// <summary>
    ///     Genera el viewcontext si este existe.
    /// </summary>
    /// <returns>viewcontext en la clase view.</returns>
    public override Dictionary<string, string> GenerarDataLayer()
    {
        // Returns null; the analytics state is sent by RegistrarResumenFirmaIndividualFlat through
        // TrackState.
        return null;
    }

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

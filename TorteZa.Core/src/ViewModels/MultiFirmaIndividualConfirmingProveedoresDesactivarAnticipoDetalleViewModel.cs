/*
 * Shows the detail of one pending confirming operation that turns off automatic advance, so the
 * user can review it before signing. Initialize takes the FirmasPendientesItemViewModel from the
 * navigation argument and fetches the detail from IConfirmingProveedoresManager using the
 * operation's GUID. It fills the bindable properties, lists the signers who have already signed,
 * and then reports a "resumen" analytics state. The PropiedadesFlat built in Initialize is shared
 * state: RegistrarResumenFirmaIndividualFlat writes into it, and FirmarCommand hands the same
 * instance to MultiFirmaIndividualFirmaViewModel. ConsultarBancaDigitalCommand opens the
 * configured web banking URL externally and closes this screen.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Confirming;
using MvvmCross;
using TorteZa.Core.Helpers;

namespace TorteZa.Core.ViewModels;

public class MultiFirmaIndividualConfirmingProveedoresDesactivarAnticipoDetalleViewModel : BaseWizardViewModel<MultiFirmaIndividualConfirmingProveedoresDesactivarAnticipoDetalleViewModelArgs>
{
    public override bool UsarAspaParaCancelar => false;

    /// <summary>
    /// Analytics context created in Initialize with ProcessOrigin "dashboard". It is null until
    /// then, so RegistrarResumenFirmaIndividualFlat and the Firmar command rely on Initialize
    /// having reached that point.
    /// </summary>
    private PropiedadesFlat _flat;

    private string _tipoOperacion;

    public string TipoOperacion
    {
        get => _tipoOperacion;
        set => SetProperty(ref _tipoOperacion, value);
    }

    private string _linea;

    public string Linea
    {
        get => _linea;
        set => SetProperty(ref _linea, value);
    }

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

    private string _fechaOperacion;

    public string FechaOperacion
    {
        get => _fechaOperacion;
        set => SetProperty(ref _fechaOperacion, value);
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

    private string _anticipoAutomatico;

    public string AnticipoAutomatico
    {
        get => _anticipoAutomatico;
        set => SetProperty(ref _anticipoAutomatico, value);
    }

    private string _nif;

    public string NIF
    {
        get => _nif;
        set => SetProperty(ref _nif, value);
    }

    private string _claveBeneficiario;

    public string ClaveBeneficiario
    {
        get => _claveBeneficiario;
        set => SetProperty(ref _claveBeneficiario, value);
    }

    /// <summary>
    /// Set to true by LoadDetalleInfo only when at least one signer has Firmado. Otherwise it stays
    /// false and ListaFirmasCompletadas stays null.
    /// </summary>
    private bool _hayFirmasCompletadas;

    public bool HayFirmasCompletadas
    {
        get => _hayFirmasCompletadas;
        set => SetProperty(ref _hayFirmasCompletadas, value);
    }

    private string _interes;

    public string Interes
    {
        get => _interes;
        set => SetProperty(ref _interes, value);
    }

    private string _comisiones;

    public string Comisiones
    {
        get => _comisiones;
        set => SetProperty(ref _comisiones, value);
    }

    private string _cuentaAbono;

    public string CuentaAbono
    {
        get => _cuentaAbono;
        set => SetProperty(ref _cuentaAbono, value);
    }

    private List<DatosFirmasItemViewModel> _listaFirmasCompletadas;

    public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
    {
        get => _listaFirmasCompletadas;
        set => SetProperty(ref _listaFirmasCompletadas, value);
    }

    #region Constructor

    public MultiFirmaIndividualConfirmingProveedoresDesactivarAnticipoDetalleViewModel()
    {

    }

    #endregion
    #region Methods

    /// <summary>
    /// Runs the base initialization before setting IsBusy, so the busy flag only covers this
    /// screen's own loading; any failure is passed to HandleTalvotixError with true, and IsBusy is
    /// cleared in every case.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;

            Title = GetLocalizedText("Title");
            _flat = new PropiedadesFlat { ProcessOrigin = "dashboard" };

            // If the argument or its FirmaPendiente is missing, loading is skipped and the fields
            // stay empty, but the analytics state is still registered.
            FirmasPendientesItemViewModel operacion = InputParameter?.FirmaPendiente;
            if (operacion != null)
            {
                await LoadDetalleInfo(operacion);
            }

            // Must run after LoadDetalleInfo because it copies Subtitulo into the analytics
            // context; with no operation, ProcessDetail ends up null.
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
        // IdOperacion is parsed with new Guid, so a malformed id throws before the service call
        // and, like any service failure, ends in Initialize's catch.
        Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.ConfirmingProveedores.GetDetalleDesactivarAnticipoAutomaticoResponse movimiento = await Mvx.IoCProvider.Resolve<IConfirmingProveedoresManager>().GetDetalleDesactivarAnticipoAutomatico(new Guid(_operacion.IdOperacion));
        // A null response leaves every property at its default value.
        if (movimiento != null)
        {
            Subtitulo = _operacion.Subtitulo;
            UsuarioCreador = movimiento.NombreCreador;
            // The date is nullable: an absent value gives null, otherwise it is shown as
            // day/month/year with 24-hour time.
            FechaOperacion = movimiento.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");
            // Shown as "CifCedente - NombreCedente"; NIF below uses the same "id - name" pattern
            // for the ordering party.
            Titular = $"{movimiento.CifCedente} - {movimiento.NombreCedente}";
            CuentaAbono = movimiento.Cuenta.OfuscarNumero();
            NIF = $"{movimiento.CifOrdenante} - {movimiento.NombreOrdenante}";
            // TipoOperacion and Subtitulo both take the pending item's Subtitulo, not a field of
            // the response.
            TipoOperacion = _operacion.Subtitulo;
            ClaveBeneficiario = movimiento.ClaveOrdenante;
            // Empty when the line has recourse (TieneRecurso), otherwise the localized SinRecurso
            // text.
            Linea = movimiento.TieneRecurso ? "" : GetLocalizedText("SinRecurso");
            // Fixed localized text, whatever the response contains.
            AnticipoAutomatico = GetLocalizedText("DesactivarAutomaticoActivado");

            if (movimiento.DatosFirma.DatosFirmantes != null)
            {
                // The Firmado filter is evaluated twice, once for Any and once for the mapping, so
                // only signed entries reach MappingDatosFirmantes.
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
    /// Numbers the given signers from 1 in enumeration order. With signers A signed, B unsigned and
    /// C signed, the filtered input is A and C, labelled "Firma 1" and "Firma 2", so the numbers
    /// count signed entries, not positions in DatosFirmantes. An empty input gives an empty list.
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
    /// Created on first read and cached. CanExecute always returns true, so the command is never
    /// disabled.
    /// </summary>
    public IMvxAsyncCommand ConsultarBancaDigitalCommand => _consultarBancaDigitalCommand ?? (_consultarBancaDigitalCommand = new MvxAsyncCommand(async () => await ExecuteConsultarBancaDigitalCommand(), () => CanExecuteConsultarBancaDigitalCommand()));

    private async Task ExecuteConsultarBancaDigitalCommand()
    {
        try
        {
            // Looks up the base web banking URL in configuration, opens it as an external web
            // action, then closes this screen. If the lookup fails, both steps are skipped,
            // HandleTalvotixError is called with false, and the screen stays open.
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
            // Passes the same _flat instance, which already holds ProcessDetail and ProcessTerm,
            // plus a one-item list with this operation's id. A null InputParameter or
            // FirmaPendiente throws here and is handled with false.
            MultiFirmaIndividualFirmaViewModelArgs vm = new MultiFirmaIndividualFirmaViewModelArgs
            {
                Flat = _flat,
                Operaciones = new List<string> { InputParameter.FirmaPendiente.IdOperacion },
            };
            await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(vm);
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
    /// Back just closes this view model, with no confirmation step.
    /// </summary>
    public override async Task OnBackNavigation() => await _navigationService.Close(this);

    #endregion


    /// <summary>
    ///     Genera el viewcontext si este existe.
    /// </summary>
    /// <returns>viewcontext en la clase view.</returns>
    public override Dictionary<string, string> GenerarDataLayer()
    {
        // Returns null; this screen's analytics are sent through TrackState in
        // RegistrarResumenFirmaIndividualFlat.
        return null;
    }

    /// <summary>
    /// Records step 1 ("1 resumen") of the individual signing flow with status iniciado. The
    /// product area comes from the current user's TipoUsuario, and TransactionId is read from
    /// _flat, not set here. The ProcessDetail and ProcessTerm written here travel with _flat to the
    /// signing screen.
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

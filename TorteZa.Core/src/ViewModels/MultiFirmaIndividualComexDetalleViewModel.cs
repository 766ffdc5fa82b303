/*
 * Shows the detail of one pending comex signature, either an opening request or a modification
 * request, before the user signs it. Initialize creates the analytics object, loads the detail for
 * the FirmaPendiente in the navigation arguments, and then records the summary tracking state. The
 * operation type picks which manager call fills the bindable properties. Only signers already
 * marked Firmado are listed, each labelled by its position. FirmarCommand passes the operation id
 * and the analytics object created in Initialize to MultiFirmaIndividualFirmaViewModel, so
 * Initialize has to run first. ConsultarBancaDigitalCommand opens the configured web banking
 * address and closes this screen.
 */
using TorteZa.Core.JaltatixManagers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.JaltatixManagers.ConsultaComex;
using TorteZa.Core.Models;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;

namespace TorteZa.Core.ViewModels;

public class
    MultiFirmaIndividualComexDetalleViewModel : BaseWizardViewModel<MultiFirmaIndividualComexDetalleViewModelArgs>
{
    /// <summary>
    /// Analytics properties shared by the summary tracking and the signing step. They are created
    /// in Initialize, so this field is null until Initialize runs.
    /// </summary>
    private PropiedadesFlat _flat;

    #region PROPERTIES

    public override bool UsarAspaParaCancelar => false;

    #endregion

    #region CONSTRUCTORS

    public MultiFirmaIndividualComexDetalleViewModel()
    {
    }

    #endregion

    #region PRIVATE

    /// <summary>
    /// Set to true only when an opening request loads. A modification sets it to false, and any
    /// other type leaves it at false.
    /// </summary>
    private bool _esApertura = false;

    public bool EsApertura
    {
        get => _esApertura;
        set => SetProperty(ref _esApertura, value);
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

    private string _nombre;

    public string Nombre
    {
        get => _nombre;
        set => SetProperty(ref _nombre, value);
    }

    private string _pais;

    public string Pais
    {
        get => _pais;
        set => SetProperty(ref _pais, value);
    }

    private string _numCodigoBic;

    public string NumCodigoBic
    {
        get => _numCodigoBic;
        set => SetProperty(ref _numCodigoBic, value);
    }

    /// <summary>
    /// Starts false and is only ever set to true, when at least one returned signer has Firmado
    /// set. Nothing in this class sets it back to false.
    /// </summary>
    private bool _hayFirmasCompletadas = false;

    public bool HayFirmasCompletadas
    {
        get => _hayFirmasCompletadas;
        set => SetProperty(ref _hayFirmasCompletadas, value);
    }

    /// <summary>
    /// Starts as an empty list and stays empty unless at least one signer has signed. When that
    /// happens, it is replaced as a whole through the setter rather than edited in place.
    /// </summary>
    private List<DatosFirmasItemViewModel> _listaFirmasCompletadas = new();

    public List<DatosFirmasItemViewModel> ListaFirmasCompletadas
    {
        get => _listaFirmasCompletadas;
        set => SetProperty(ref _listaFirmasCompletadas, value);
    }

    public override async Task Initialize()
    {
        // Runs outside the try, so exceptions from the base initialization are not handled by the
        // catch below.
        await base.Initialize();

        try
        {
            IsBusy = true;

            Title = GetLocalizedText("Title");

            // The origin is always "dashboard" here. The signing step later receives this same
            // object.
            _flat = new PropiedadesFlat()
            {
                ProcessOrigin = "dashboard"
            };

            // If the arguments or FirmaPendiente are null, the load is skipped. The tracking below
            // still runs, with a null Subtitulo.
            var firmaPendiente = this.InputParameter?.FirmaPendiente;

            if (firmaPendiente != null)
            {
                await LoadDetalleInfo(firmaPendiente);
            }

            // Runs after the load because it copies Subtitulo into ProcessDetail. If the load
            // throws, this call is skipped and only the error handler runs. IsBusy is still
            // cleared in finally.
            RegistrarResumenFirmaIndividualFlat();
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception, true, "Client Operation");
        }
        finally
        {
            IsBusy = false;
        }
    }

    private async Task LoadDetalleInfo(FirmasPendientesItemViewModel _operacion)
    {
        // Resolved from the MvvmCross container on every load. The null-forgiving operator only
        // silences compiler warnings and performs no null check.
        var comexService = Mvx.IoCProvider!.Resolve<IConsultaComexManager>()!;

        // The type is compared as an exact, case-sensitive string. Any value other than the two
        // handled here leaves every property at its current value.
        if (_operacion.TipoOperacion == "DIG_SolicitudAperturaCDI")
        {
            EsApertura = true;

            // new Guid throws FormatException when IdOperacion is not a GUID string. That
            // exception reaches the catch in Initialize.
            var resultApertura = await comexService.ObtenerDetalleOperacionSolicitudApertura(new Guid(_operacion.IdOperacion));
            
            // A null result leaves the screen unfilled without raising an error.
            if(resultApertura != null)
            {
                // The subtitle comes from the list item passed in, not from the service response.
                this.Subtitulo = _operacion.Subtitulo;
                this.UsuarioCreador = resultApertura.DatosGenerales.NombreCreador;
                // A null date gives a null FechaOperacion. Otherwise the text is day/month/year
                // followed by hours and minutes on a 24-hour clock.
                this.FechaOperacion = resultApertura.DatosGenerales.Fecha?.ToString("dd/MM/yyyy HH:mm");
                this.Titular = resultApertura.DatosOrdenante.Titular;
                this.Nombre = resultApertura.DatosBeneficiario.Nombre;
                this.Pais = resultApertura.DatosBeneficiario.Pais;
                this.NumCodigoBic = resultApertura.DatosBancoBeneficiario.BIC;

                if(resultApertura.DatosFirma.DatosFirmantes != null)
                {
                    // Any stops at the first signed entry, and the same filter runs again for the
                    // mapping. Example: signers [unsigned, signed, signed] give true and a list of
                    // two items labelled Firma 1 and Firma 2.
                    bool alMenosUnaFirmado = resultApertura.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado).Any();

                    if (alMenosUnaFirmado)
                    {
                        this.HayFirmasCompletadas = true;
                        ListaFirmasCompletadas = MappingDatosFirmantes(resultApertura.DatosFirma.DatosFirmantes.Where(_list => _list.Firmado));
                    }
                }
            }

        }
        else if(_operacion.TipoOperacion == "DIG_SolicitudModificacionCDI")
        {
            // Fills the same summary fields as an opening, except Pais and NumCodigoBic, which
            // keep their previous values. The beneficiary name comes from a top-level field of the
            // response.
            EsApertura = false;

            var resultModificacion = await comexService.ObtenerDetalleOperacionSolicitudModificacion(new Guid(_operacion.IdOperacion));

            if (resultModificacion != null)
            {
                this.Subtitulo = _operacion.Subtitulo;

                this.UsuarioCreador = resultModificacion.DatosGenerales.NombreCreador;
                this.FechaOperacion = resultModificacion.DatosGenerales.Fecha?.ToString("dd/MM/yyyy HH:mm");

                this.Titular = resultModificacion.DatosOrdenante.Titular;
                this.Nombre = resultModificacion.NombreBeneficiario;

                // In this response the signers sit under Firmantes rather than DatosFirma. A null
                // list leaves ListaFirmasCompletadas empty and HayFirmasCompletadas false.
                if(resultModificacion.Firmantes.DatosFirmantes != null)
                {
                    bool alMenosUnaFirmado = resultModificacion.Firmantes.DatosFirmantes.Where(_list => _list.Firmado).Any();

                    if (alMenosUnaFirmado)
                    {
                        this.HayFirmasCompletadas = true;
                        ListaFirmasCompletadas = MappingDatosFirmantes(resultModificacion.Firmantes.DatosFirmantes.Where(_list => _list.Firmado));
                    }
                }
            }
        }
    }

    /// <summary>
    /// Maps signers in input order to item view models with a 1-based label. The number reflects
    /// position among the signers passed in, not IdFirmante. An empty sequence yields an empty
    /// list.
    /// </summary>
    private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
    {
        // Recorremos las firmas que vienen en el detalle que nos devuelve Comex
        List<DatosFirmasItemViewModel> datosFirmantes = new();
        var numFirma = 0;
        foreach (var _list in _firmas)
        {
            // The counter is incremented before use, so the first label is "Firma 1".
            numFirma++;
            DatosFirmasItemViewModel datosFirmasItem = new()
            {
                NumFirma = $"Firma {numFirma}",
                IdFirmante = _list.IdFirmante,
                FechaCreacion = _list.FechaFirma
            };
            datosFirmantes.Add(datosFirmasItem);
        }

        return datosFirmantes;
    }

    #endregion

    #region COMMANDS

    private IMvxAsyncCommand _consultarBancaDigitalCommand;

    public IMvxAsyncCommand ConsultarBancaDigitalCommand
    {
        get
        {
            // Created on first read and cached by ??=, so every binding gets the same instance.
            // CanExecute always returns true.
            return _consultarBancaDigitalCommand ??= new MvxAsyncCommand(async () =>
            {
                await ExecuteConsultarBancaDigitalCommand();
            },
            () => CanExecuteConsultarBancaDigitalCommand()
            );
        }
    }

    private async Task ExecuteConsultarBancaDigitalCommand()
    {
        try
        {
            // Looks up the web banking base address by configuration key. If the lookup throws,
            // neither the navigation nor the close happens, and the error handler receives false
            // where Initialize passes true.
            var urlBancaWeb = await Mvx.IoCProvider!.Resolve<IConfiguracionManager>()!.ObtenerRecurso("BancaWeb.Url.Base");

            // Navigate is not awaited, so closing this view model starts as soon as the call
            // returns.
            Navigate(string.Empty, TipoAccion.ExternalWeb, urlBancaWeb.Recurso, string.Empty, false);
            await _navigationService.Close(this);
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception, false, "Client Operation");
        }
    }

    private bool CanExecuteConsultarBancaDigitalCommand()
    {
        return true;
    }

    private IMvxAsyncCommand _firmarCommand;

    public IMvxAsyncCommand FirmarCommand
    {
        get
        {
            // Cached the same way as ConsultarBancaDigitalCommand, and always executable.
            return _firmarCommand ??= new MvxAsyncCommand(async () =>
            {
                await ExecuteFirmarCommand();
            },
            () => CanExecuteFirmarCommand()
            );
        }
    }

    private async Task ExecuteFirmarCommand()
    {
        try
        {
            // Operaciones holds exactly one id, this screen's operation. Flat hands over the
            // object whose ProcessDetail and ProcessTerm were set during Initialize.
            MultiFirmaIndividualFirmaViewModelArgs multiFirmaIndividualFirmaViewModelArgs = new MultiFirmaIndividualFirmaViewModelArgs()
            {
                Flat = _flat,
                Operaciones = new List<string>() { InputParameter.FirmaPendiente.IdOperacion }
            };

            await _navigationService.Navigate<MultiFirmaIndividualFirmaViewModel, MultiFirmaIndividualFirmaViewModelArgs>(multiFirmaIndividualFirmaViewModelArgs);
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception, false, "Client Operation");
        }
    }

    private bool CanExecuteFirmarCommand()
    {
        return true;
    }

    #endregion

    #region BACK NAVIGATION

    public override async Task OnBackNavigation()
    {
        // Back navigation only closes this view model. Nothing is tracked or saved here.
        await _navigationService.Close(this);
    }

    #endregion

    #region ADOBE ANALYTICS

    //Si no siguen el estándar usar este método.
    public override Dictionary<string, string> GenerarDataLayer()
    {
        // This screen's tracking is sent directly through TrackState in
        // RegistrarResumenFirmaIndividualFlat.
        return null;
    }

    /// <summary>
    /// Sets ProcessDetail and ProcessTerm on _flat before building the state, so the same values
    /// reach both this call and the signing step. It sends step "1" with the started status and
    /// event 1 keyed by _flat.TransactionId, which this class never assigns.
    /// </summary>
    private void RegistrarResumenFirmaIndividualFlat()
    {
        _flat.ProcessDetail = this.Subtitulo;
        _flat.ProcessTerm = "operativa";

        TrackState(new DataLayerBuilder()
                .WithSubsections("firma", "operaciones pendientes de firma", "firma individual", "1 resumen")
                .WithProductType("firma")
                .WithProductArea(App.Usuario.TipoUsuario.ToString())
                .WithTransactionID(_flat.TransactionId)
                .WithProcessStep("1")
                .WithProcessType("firma")
                .WithProcessName("operaciones pendientes firma individual")
                .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_INICIADO)
                .WithProcessTerm(_flat.ProcessTerm)
                .WithProcessOrigin(_flat.ProcessOrigin)
                .WithProcessDetail(_flat.ProcessDetail)
                .WithEvent(1, _flat.TransactionId)
                .Build());
    }

    #endregion
}

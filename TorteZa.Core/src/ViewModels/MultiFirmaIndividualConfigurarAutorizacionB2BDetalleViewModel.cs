/*
 * Shows the detail of one pending ConfigurarAutorizacion operation before the user signs it.
 * Initialize reads FirmaPendiente from the navigation arguments, and LoadDetalleInfo fills the
 * bindable properties from IDomiciliacionesConfigurarAutorizacionManager. Which fields get filled
 * depends on whether the new authorization type is Especifica. Signers who have already signed are
 * listed with position labels. FirmarCommand sends this operation's id to
 * MultiFirmaIndividualFirmaViewModel, while ConsultarBancaDigitalCommand opens the configured web
 * banking address and closes this screen.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Domiciliaciones;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System.Threading.Tasks;

using DetalleOperacion = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.ConfigurarAutorizacion.GetDetalleOperacionConfigurarAutorizacionDomiciliacionResponse;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Firmante = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Firmante;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Domiciliaciones.ConfigurarAutorizacion;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// Navigation input for the screen below. Initialize reads FirmaPendiente for the id and subtitle,
/// and ExecuteFirmarCommand reads it again for the id it sends.
/// </summary>
public class MultiFirmaIndividualConfigurarAutorizacionB2BDetalleViewModelArgs
{
    public FirmasPendientesItemViewModel FirmaPendiente { get; set; }
}

public class MultiFirmaIndividualConfigurarAutorizacionB2BDetalleViewModel
    : BaseWizardViewModel<MultiFirmaIndividualConfigurarAutorizacionB2BDetalleViewModelArgs>
{
    #region PROPERTIES

    private string _subtitulo;
    public string Subtitulo { get => _subtitulo; set => SetProperty(ref _subtitulo, value); }

    private string _usuarioCreador;
    public string UsuarioCreador { get => _usuarioCreador; set => SetProperty(ref _usuarioCreador, value); }

    private string _fechaOperacion;
    public string FechaOperacion { get => _fechaOperacion; set => SetProperty(ref _fechaOperacion, value); }

    private string _titular;
    public string Titular { get => _titular; set => SetProperty(ref _titular, value); }

    private string _referenciaDomiciliacion;
    public string ReferenciaDomiciliacion { get => _referenciaDomiciliacion; set => SetProperty(ref _referenciaDomiciliacion, value); }

    private string _emisora;
    public string Emisora { get => _emisora; set => SetProperty(ref _emisora, value); }

    private string _referenciaMandato;
    public string ReferenciaMandato { get => _referenciaMandato; set => SetProperty(ref _referenciaMandato, value); }

    /// <summary>
    /// True when the new authorization type is Especifica. It decides which group of fields
    /// LoadDetalleInfo fills.
    /// </summary>
    private bool _esDiscreta;
    public bool EsDiscreta { get => _esDiscreta; set => SetProperty(ref _esDiscreta, value); }

    /* Discreta */
    private string _cuentaCargo;
    public string CuentaCargo { get => _cuentaCargo; set => SetProperty(ref _cuentaCargo, value); }

    private string _nuevaAutorizacion;
    public string NuevaAutorizacion { get => _nuevaAutorizacion; set => SetProperty(ref _nuevaAutorizacion, value); }

    /// <summary>
    /// FechaVencimiento and Importe are only assigned in the Especifica branch, so otherwise they
    /// stay null.
    /// </summary>
    private string _fechaVencimiento;
    public string FechaVencimiento { get => _fechaVencimiento; set => SetProperty(ref _fechaVencimiento, value); }

    private string _tipoAutorizacionActual;
    public string TipoAutorizacionActual { get => _tipoAutorizacionActual; set => SetProperty(ref _tipoAutorizacionActual, value); }

    private AmountViewModel _importe;
    public AmountViewModel Importe { get => _importe; set => SetProperty(ref _importe, value); }

    /* STEP */

    private List<DatosFirmasItemViewModel> _listaFirmasCompletadas = new();
    public List<DatosFirmasItemViewModel> ListaFirmasCompletadas { get => _listaFirmasCompletadas; set => SetProperty(ref _listaFirmasCompletadas, value); }

    private bool _hayFirmasCompletadas = false;
    /// <summary>
    /// Starts false and is only ever set to true, when at least one signer has Firmado set.
    /// </summary>
    public bool HayFirmasCompletadas { get => _hayFirmasCompletadas; set => SetProperty(ref _hayFirmasCompletadas, value); }

    public override bool UsarAspaParaCancelar => false;

    #endregion

    #region CONSTRUCTORS

    #endregion

    #region PRIVATE

    public override async Task Initialize()
    {
        // Runs outside the try, so exceptions from the base initialization are not handled here.
        // Unlike the comex detail screen, no analytics state is recorded.
        await base.Initialize();

        try
        {
            IsBusy = true;

            Title = GetLocalizedText("Title");

            // If the arguments or FirmaPendiente are null, the load is skipped and every property
            // keeps its default, with no error shown.
            var firmaPendiente = this.InputParameter?.FirmaPendiente;

            if (firmaPendiente != null)
            {
                await LoadDetalleInfo(firmaPendiente);
            }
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
        var domiciliacionService = Mvx.IoCProvider!.Resolve<IDomiciliacionesConfigurarAutorizacionManager>()!;
        // new Guid throws FormatException for an id that is not a GUID string, and that exception
        // is handled by the catch in Initialize. A null result leaves all fields unset.
        var result = await domiciliacionService.GetDetalleOperacionConfigurarAutorizacion(new Guid(_operacion.IdOperacion));

        if (result != null)
        {
            // The subtitle comes from the list item passed in, not from the response.
            this.Subtitulo = _operacion.Subtitulo;

            this.UsuarioCreador = result.Ordenante;
            // A null date gives null. Otherwise the text is day/month/year with hours and minutes
            // on a 24-hour clock.
            this.FechaOperacion = result.FechaOperacion?.ToString("dd/MM/yyyy HH:mm");

            this.Titular = result.TitularDomiciliacion;
            this.ReferenciaDomiciliacion = result.ReferenciaDomiciliacion;
            this.Emisora = result.Emisora;
            this.ReferenciaMandato = result.ReferenciaMandato;

            // Any new type other than Especifica goes to the else branch.
            this.EsDiscreta = result.TipoAutorizacionNueva == TipoAutorizacion.Especifica;

            if (this.EsDiscreta)
            {
                this.CuentaCargo = result.CuentaCargo;
                // ToString on these enum values shows the member name.
                this.NuevaAutorizacion = result.TipoAutorizacionNueva.ToString();

                // Only the first entry of AutorizacionesEspecificas is read. Its due date shows
                // without a time, and a null date gives null. Example: a first entry with
                // HastaImporte 250 becomes an AmountViewModel of 250 with the "€" symbol.
                this.FechaVencimiento = result.AutorizacionesEspecificas.FirstOrDefault().HastaFechaVencimiento?.ToString("dd/MM/yyyy");
                this.TipoAutorizacionActual = result.TipoAutorizacionActual.ToString();
                this.Importe = new AmountViewModel((double)result.AutorizacionesEspecificas.FirstOrDefault().HastaImporte, "€");
            }
            else
            {
                // In this branch the account goes through OfuscarNumero before display, whereas
                // the Especifica branch shows it as received.
                this.CuentaCargo = StringToShortOfuscadoCuentaConverter.OfuscarNumero(result.CuentaCargo);
                this.NuevaAutorizacion = result.TipoAutorizacionNueva.ToString();
                this.TipoAutorizacionActual = result.TipoAutorizacionActual.ToString();
            }

            // Checks both Firmantes and its list. If either is null, the list stays empty and the
            // flag stays false.
            if(result.Firmantes != null && result.Firmantes.DatosFirmantes != null)
            {
                bool alMenosUnaFirmado = result.Firmantes.DatosFirmantes.Where(_list => _list.Firmado).Any();

                if (alMenosUnaFirmado)
                {
                    this.HayFirmasCompletadas = true;
                    // The filter runs again here. Example: signers [signed, unsigned, signed] give
                    // two items, Firma 1 and Firma 2.
                    ListaFirmasCompletadas = MappingDatosFirmantes(result.Firmantes.DatosFirmantes.Where(_list => _list.Firmado));
                }
            }
        }
    }

    /// <summary>
    /// Maps signers in input order to item view models with a 1-based label taken from the counter,
    /// so labels follow position, not IdFirmante. An empty sequence gives an empty list.
    /// </summary>
    private static List<DatosFirmasItemViewModel> MappingDatosFirmantes(IEnumerable<Firmante> _firmas)
    {
        // Recorremos las firmas que vienen en el detalle de la operación
        List<DatosFirmasItemViewModel> datosFirmantes = new();
        var numFirma = 0;
        foreach (var _list in _firmas)
        {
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
    /// <summary>
    /// Built on first read and cached by ??=. CanExecute always returns true.
    /// </summary>
    public IMvxAsyncCommand ConsultarBancaDigitalCommand => _consultarBancaDigitalCommand ??= new MvxAsyncCommand(async () =>
        {
            await ExecuteConsultarBancaDigitalCommand();
        },
        () => CanExecuteConsultarBancaDigitalCommand()
    );

    private async Task ExecuteConsultarBancaDigitalCommand()
    {
        try
        {
            // Looks up the web banking base address by key, opens it as an external web action,
            // then closes this view model. A failed lookup skips both steps and goes to the error
            // handler with false.
            var urlBancaWeb = await Mvx.IoCProvider!.Resolve<IConfiguracionManager>()!.ObtenerRecurso("BancaWeb.Url.Base");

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
            // Cached the same way, and always executable.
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
            // Operaciones holds exactly one id, the operation shown on this screen.
            MultiFirmaIndividualFirmaViewModelArgs multiFirmaIndividualFirmaViewModelArgs = new MultiFirmaIndividualFirmaViewModelArgs()
            {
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
        // Back navigation only closes this view model.
        await _navigationService.Close(this);
    }

    #endregion
}

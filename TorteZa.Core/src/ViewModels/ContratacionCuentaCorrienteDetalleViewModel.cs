/*
 * Drives the first step of opening a current account. On start it asks the accounts manager to
 * simulate the opening for the signed-in user, keeps that simulation, fills in the holder details
 * and records the start in analytics. The simulation's operation id is then used to fetch the
 * precontract PDF and the annex PDF, and each successful opening marks its document as read. When
 * both read flags are set, the accept toggle is enabled, and an accepted state in turn enables
 * Siguiente, which passes the operation id and holder data to the signing screen. Each flag setter
 * raises the next command's CanExecuteChanged, so this chain of enabled states updates as soon as
 * a value changes.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.AltaCuenta;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using TorteZa.Core.Services.AdobeAnalyticsService;
using System.Collections.Generic;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;

namespace TorteZa.Core.ViewModels;

public class ContratacionCuentaCorrienteDetalleViewModel : BaseReturnableWizardViewModel<ContratacionCuentaCorrienteDetalleViewModelArgs>
{
    private readonly IAltaCuentasManager _altaCuentasManager;
    private readonly IDocumentManager _documentManager;
    protected override bool IsNonReturnableCheckpoint => true;
    public override bool UsarAspaParaCancelar => true;

    /// <summary>
    /// Resolves both managers from the MvvmCross IoC container; the null-forgiving operator assumes
    /// the container is already set up when this view model is built.
    /// </summary>
    public ContratacionCuentaCorrienteDetalleViewModel() : base()
    {
        _altaCuentasManager = Mvx.IoCProvider!.Resolve<IAltaCuentasManager>();
        _documentManager = Mvx.IoCProvider!.Resolve<IDocumentManager>();
    }
    /// <summary>
    /// Result of the simulation stored by Initialize; its IdOperacion keys both document downloads
    /// and is forwarded to the signing step, so those paths rely on Initialize having stored it.
    /// </summary>
    private SimularAltaCuentaResponse simulacion;

    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            // IsBusy stays set for the whole simulation call and is cleared in finally whether the
            // call succeeds or throws.
            IsBusy = true;

            Title = GetLocalizedText($"{nameof(Title)}");

            SimularAltaCuentaResponse simularResult = await _altaCuentasManager.SimularAltaCuenta(new SimularAltaCuentaRequest()
            {
                NombreCreador = App.Usuario.NombreCorto,
                TipoCuenta = TipoCuentaGeneral.CuentaCorriente
            });

            this.simulacion = simularResult;


            // LoadData and the start event run only after the simulation succeeds; if the call
            // throws, the holder fields stay empty, nothing is tracked and the error goes to
            // HandleTalvotixError with true as its second argument.
            LoadData();
            RegistrarInicioContratacionCuentaCorrienteFlat();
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

    private void LoadData()
    {
        Titular = App.Usuario.Nombre;
        DNI = App.Usuario.NIF;
        // In a .NET custom format the slashes become the current culture's date separator;
        // removing dots means a culture that separates with dots yields the day, month and year
        // run together as eight digits.
        FechaContratacion = DateTime.Now.ToString("dd/MM/yyyy").Replace(".", "").ToUpper();
    }

    private string _titular;
    public string Titular
    {
        get { return _titular; }
        set { SetProperty(ref _titular, value); }
    }

    private string _DNI;
    public string DNI
    {
        get { return _DNI; }
        set { SetProperty(ref _DNI, value); }
    }

    private string _fechaContratacion;
    public string FechaContratacion
    {
        get { return _fechaContratacion; }
        set { SetProperty(ref _fechaContratacion, value); }
    }


    /// <summary>
    /// Becomes true only after the precontract PDF has opened; the setter re-evaluates
    /// AceptarPrecontratoCommand, whose CanExecute needs both documents read.
    /// </summary>
    private bool _documentoPrecontractualLeido;
    public bool DocumentoPrecontractualLeido
    {
        get { return _documentoPrecontractualLeido; }
        set { SetProperty(ref _documentoPrecontractualLeido, value); ((IMvxCommand)AceptarPrecontratoCommand).RaiseCanExecuteChanged(); }
    }

    IMvxAsyncCommand? _leerDocumentoPrecontractualCommand;
    /// <summary>
    /// Created lazily on first access and cached; its CanExecute always returns true, so the
    /// document can be read again at any time.
    /// </summary>
    public IMvxAsyncCommand LeerDocumentoPrecontractualCommand => _leerDocumentoPrecontractualCommand ??= new MvxAsyncCommand(async () => await ExecuteLeerDocumentoPrecontractualCommand(), () => CanExecuteLeerDocumentoPrecontractualCommand());

    async Task ExecuteLeerDocumentoPrecontractualCommand()
    {
        try
        {

            IsBusyDocumento = true;

            // Fetches the precontract for the operation id of the stored simulation.
            var documentoResponse = await this._altaCuentasManager.ObtenerPreContratoAlta(this.simulacion.IdOperacion);


            // The file name embeds the current day as ddMMyyyy, and the last argument is the title
            // passed to the document manager.
            await _documentManager.OpenPdf(documentoResponse.Documento, $"DocumentoPrecontractualCuentaCorriente_{DateTime.Now.ToString("ddMMyyyy")}.pdf", "Alta Cuenta Corriente Documento Precontractual");
            DocumentoPrecontractualLeido = true;

        }
        catch (Exception ex)
        {
            // Any failure clears the flag, which disables acceptance again until the document is
            // read successfully.
            DocumentoPrecontractualLeido = false;
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            // The document busy flag is reset in finally whatever the outcome.
            IsBusyDocumento = false;
        }
    }

    bool CanExecuteLeerDocumentoPrecontractualCommand() => true;


    private bool _documentoAnexoLeido;
    public bool DocumentoAnexoLeido
    {
        get { return _documentoAnexoLeido; }
        set { SetProperty(ref _documentoAnexoLeido, value); ((IMvxCommand)AceptarPrecontratoCommand).RaiseCanExecuteChanged(); }
    }

    IMvxAsyncCommand? _leerDocumentoAnexoCommand;
    public IMvxAsyncCommand LeerDocumentoAnexoCommand => _leerDocumentoAnexoCommand ??= new MvxAsyncCommand(async () => await ExecuteLeerDocumentoAnexoCommand(), () => CanExecuteLeerDocumentoAnexoCommand());

    async Task ExecuteLeerDocumentoAnexoCommand()
    {
        try
        {

            IsBusyDocumento = true;

            // Same flow as the precontract, using the annex endpoint and file name.
            var documentoResponse = await this._altaCuentasManager.ObtenerPreAnexoAlta(this.simulacion.IdOperacion);

            await _documentManager.OpenPdf(documentoResponse.Documento, $"DocumentoAnexoCuentaCorriente_{DateTime.Now.ToString("ddMMyyyy")}.pdf", "Alta Cuenta Corriente Anexo");
            DocumentoAnexoLeido = true;
        }
        catch (Exception ex)
        {
            // Unlike the precontract path, a failure here is also tracked as an analytics error
            // carrying the exception message.
            RegistrarErrorContratacionCuentaCorrienteFlat(ex.Message);
            DocumentoAnexoLeido = false;
            await HandleTalvotixError(ex, false);

        }
        finally
        {
            IsBusyDocumento = false;
        }
    }

    bool CanExecuteLeerDocumentoAnexoCommand() => true;




    /// <summary>
    /// Toggled by AceptarPrecontratoCommand; the setter re-evaluates SiguienteCommand, which is
    /// enabled only while this is true.
    /// </summary>
    private bool _condicionesAceptadas;
    public bool CondicionesAceptadas
    {
        get { return _condicionesAceptadas; }
        set { SetProperty(ref _condicionesAceptadas, value); ((IMvxCommand)SiguienteCommand).RaiseCanExecuteChanged(); }
    }


    IMvxAsyncCommand? _aceptarPrecontratoCommand;
    public IMvxAsyncCommand AceptarPrecontratoCommand => _aceptarPrecontratoCommand ??= new MvxAsyncCommand(async () => await ExecuteAceptarCondicionesCommand(), () => CanExecuteAceptarCondicionesCommand());
    async Task ExecuteAceptarCondicionesCommand()
    {
        try
        {

            // Each execution flips the value, so the same control both accepts the conditions and
            // withdraws acceptance.
            CondicionesAceptadas = !CondicionesAceptadas;

        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }
    /// <summary>
    /// Both documents must have been opened successfully on this screen before acceptance can be
    /// toggled.
    /// </summary>
    bool CanExecuteAceptarCondicionesCommand() => DocumentoPrecontractualLeido && DocumentoAnexoLeido;

    IMvxAsyncCommand? _siguienteCommand;
    public IMvxAsyncCommand SiguienteCommand => _siguienteCommand ??= new MvxAsyncCommand(async () => await ExecuteSiguienteCommand(), () => CanExecuteSiguienteCommand());
    async Task ExecuteSiguienteCommand()
    {
        try
        {

            IsBusy = true;

            // Builds the signing step's arguments from the simulation id and the holder fields
            // shown here; Flat carries the caller's analytics context along, or null when there is
            // no input parameter.
            var nextInputParameter = new ContratacionCuentaCorrienteFirmaViewModelArgs()
            {
                IdOperacion = simulacion.IdOperacion,
                Titular = Titular, 
                DNI = DNI,
                FechaContratacion = FechaContratacion,
                Flat = InputParameter?.Flat


            };

            // null and default fill the presentation bundle and cancellation token arguments of
            // the MvvmCross navigation call.
            await _navigationService.Navigate<ContratacionCuentaCorrienteFirmaViewModel, ContratacionCuentaCorrienteFirmaViewModelArgs>(nextInputParameter, null, default);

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
    bool CanExecuteSiguienteCommand() => CondicionesAceptadas;

    /// <summary>
    /// Returns null; this screen sends its analytics through the explicit TrackState calls below.
    /// </summary>
    public override Dictionary<string, string>? GenerarDataLayer()
    {
        return null;
    }
    /// <summary>
    /// Tracks the start of the process: subsection "1 inicio", step "1", status iniciado and event
    /// 1 keyed on the transaction id. Product and process fields come from Flat and are null when
    /// it is absent.
    /// </summary>
    private void RegistrarInicioContratacionCuentaCorrienteFlat()
    {
        TrackState(new DataLayerBuilder()
            .WithSubsections("cuentas", "contratacion cuenta corriente", "1 inicio", "", "", "")
            .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductType("cuentas")
            .WithProductArea("particulares")
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessStep("1")
            .WithProcessType("contratacion")
            .WithProcessName(InputParameter?.Flat?.ProcessName)
            .WithProcessStatus(Constants.Datalayer.VALUE_PROCESSSTATUS_INICIADO)
            .WithProcessTerm("en solitario")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithEvent(1, InputParameter?.Flat?.TransactionId)
            .Build());

    }

    /// <summary>
    /// Tracks a failure by putting the message both in the page content type as
    /// "error:&lt;message&gt;" and in the fourth subsection slot; no step, status or event is set.
    /// </summary>
    private void RegistrarErrorContratacionCuentaCorrienteFlat(string error)
    {
        TrackState(new DataLayerBuilder()
                            .WithPageContentType($"error:{error}")
                                                .WithSubsections("cuentas", "contratacion cuenta corriente", "error", error, "", "")
                    .WithProductName(InputParameter?.Flat?.ProductName)
            .WithProductType("cuentas")
            .WithProductArea("particulares")
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessType("contratacion")
            .WithProcessName(InputParameter?.Flat?.ProcessName)
            .WithProcessTerm("en solitario")
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                      .Build());

    }

}

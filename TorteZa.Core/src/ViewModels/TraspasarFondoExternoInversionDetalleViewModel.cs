/*
 * Drives the detail step of an external fund transfer. Initialize copies the incoming transfer
 * data into bindable properties and, depending on the transfer's flags, fetches a pre-contract
 * document and a global accounts document for the operation. The download and selection commands
 * then set the read flags PrecontratoLeido, CuentasGlobalesDescargado and each required document's
 * Leido. The setters of those flags re-raise CanExecute on AceptarCommand and
 * TraspasarFondoCommand, so the buttons follow the user's progress. Once ValidarContinuar passes,
 * TraspasarFondoCommand navigates to the signature step with the same operation and records an
 * analytics state. Handled failures go through HandleTalvotixError with the InformacionUrl
 * constant.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels;

public class TraspasarFondoExternoInversionDetalleViewModel : BaseReturnableWizardViewModel<TraspasarFondoExternoInversionDetalleViewModelArgs>
{
    /// <summary>
    /// Passed as the last argument to every HandleTalvotixError call in this class.
    /// </summary>
    private const string InformacionUrl = "https://www.banco.example/forms/informacion";

    /// <summary>
    /// Stays null when no pre-contract is required or the manager returns none. Together with
    /// documentosGlobal it decides whether the acceptance step is shown.
    /// </summary>
    private ObtenerPrecontratoTraspasoExternoFondoResponse precontrato;
    /// <summary>
    /// Fetched only when the transfer sends global accounts. A null or rejected value makes the
    /// download command show an error alert instead of opening a file.
    /// </summary>
    private ObtenerCuentasGlobalesDocumentoTraspasoExternoFondoResponse documentosGlobal;
    private IList<DocumentoFondoViewModel> documentosFondosRequeridos;
    private bool _DocumentosFondosRequeridosVisible;
    private IMvxAsyncCommand<DocumentoFondoViewModel> _SeleccionarDocumentoCommand;
    private bool _DocumentosRequeridosLeidos;
    private IMvxAsyncCommand _descargarPreContratoCommand;
    private bool _PrecontratoLeido;
    private IMvxAsyncCommand _aceptarCommand;
    private IMvxAsyncCommand<DocumentoFondoViewModel> descargarDocumentoCommand;
    private IMvxAsyncCommand _descargarCuentasGlobalesCommand;
    private IMvxAsyncCommand _traspasarFondoCommand;
    private List<DocumentoFondoViewModel> documentosExtraDestino;
    private bool _requiereMostrarPrecontrato;
    private bool aceptado;
    private string cuentaNombre;
    private string cuentaNumero;
    private string fondoOrigenNombre;
    private string fondoOrigenNumero;
    private string fondoDestinoNombre;
    private string fondoDestinoNumero;
    private AmountViewModel importeAproximado;
    private string fecha;
    private string codigoCuentaParticipe;
    private string tipoTraspaso;
    private string importeStr;
    private bool cuentasGlobalesDescargado;
    private string comercializadoraNombre;
    private string comercializadoraNIF;
    private bool requierePrecontractual;
    private bool envioCuentas;
    #region IsNonReturnableCheckpoint
    protected override bool IsNonReturnableCheckpoint { get => true; }

    public override bool UsarAspaParaCancelar
    {
        get { return true; }
    }

    #endregion

    #region
    private string _avisoMifid = string.Empty;
    #endregion

    #region
    public TraspasarFondoExternoInversionDetalleViewModel()
    {
    }
    #endregion

    #region Initialize
    public override async Task Initialize()
    {
        // The base runs first. The busy flag then covers the title lookup and LoadData, and
        // finally clears IsBusy even when loading throws.
        await base.Initialize();

        try
        {
            IsBusy = true;

            Title = GetLocalizedText("Title");

            await LoadData();
        }
        catch (Exception ex)
        {
            // Initialize is the only caller that passes true as the second argument; the command
            // handlers all pass false.
            await HandleTalvotixError(ex, true, "Client Operation", "", -1, InformacionUrl);
        }
        finally
        {
            IsBusy = false;
        }
    }
    #endregion

    private async Task LoadData()
    {
        // On-screen fields are copied straight from the transfer item. The lines that dereference
        // without ?. require InputParameter and Traspaso to be non-null.
        CuentaNombre = InputParameter?.Traspaso?.CuentaNombre;
        CuentaNumero = InputParameter?.Traspaso?.CuentaNumero;
        FondoDestinoNombre = InputParameter?.Traspaso?.FondoDestinoNombre;
        FondoDestinoNumero = InputParameter?.Traspaso?.FondoDestinoNumero;
        ComercializadoraNombre = InputParameter.Traspaso.ComercializadoraNombre;
        ComercializadoraNIF = InputParameter.Traspaso.ComercializadoraNIF;
        CodigoCuentaParticipe = InputParameter?.Traspaso?.CodigoCuentaParticipe;
        FondoOrigenNombre = InputParameter?.Traspaso?.FondoOrigenNombre;
        FondoOrigenNumero = InputParameter?.Traspaso?.FondoOrigenNumero;
        ImporteAproximado = InputParameter?.Traspaso?.ImporteAproximado;
        EnvioCuentas = InputParameter.Traspaso.EnvioCuentas;
        RequierePrecontractual = InputParameter.Traspaso.RequierePrecontractual;
        // Any value other than Parcial is labeled as a total transfer.
        TipoTraspaso = InputParameter.Traspaso.TipoTraspaso == TipoTraspasoExterno.Parcial ? GetLocalizedText("TipoParcial") : GetLocalizedText("TipoTotal");
        // A null amount makes the lifted comparison false, so ImporteStr stays unset.
        // string.Format receives the AmountViewModel itself, so its ToString text fills the
        // localized template.
        if (InputParameter?.Traspaso?.ImporteAproximado?.AmountValue > 0)
        {
            ImporteAproximado = InputParameter?.Traspaso?.ImporteAproximado;
            ImporteStr = string.Format(GetLocalizedText("ImporteStr"), InputParameter?.Traspaso?.ImporteAproximado);
        }

        // The month abbreviation comes from the current culture. Lowercasing and removing periods
        // turns an abbreviation such as "Feb." into "feb".
        Fecha = DateTime.Now.ToString("dd/MMM/yyyy").ToLower().Replace(".", "");

        // Both fetches use the same IdOperacion and run one after the other. Each runs only when
        // its flag on the transfer item is set.
        if (InputParameter.Traspaso.RequierePrecontractual)
        {
            precontrato = await MvvmCross.Mvx.IoCProvider.Resolve<IFondosManager>().ObtenerPrecontratoTraspasoExternoFondo(InputParameter.IdOperacion);
        }

        if (InputParameter.Traspaso.EnvioCuentas)
        {
            documentosGlobal = await MvvmCross.Mvx.IoCProvider.Resolve<IFondosManager>().ObtenerCuentasGlobalesDocumentoTraspasoExternoFondo(InputParameter.IdOperacion);
        }

        // With no document to review there is nothing to accept, so Aceptado starts true and the
        // acceptance section is hidden. Otherwise Aceptado keeps its default of false.
        if (precontrato == null && documentosGlobal == null)
        {
            RequiereMostrarPrecontrato = false;
            Aceptado = true;
        }
        else
        {
            RequiereMostrarPrecontrato = true;
        }

        // Defaults to true so a transfer with no client-accepted documents is not blocked. It is
        // set back to false below when at least one required document exists, and each assignment
        // re-raises both commands' CanExecute.
        DocumentosRequeridosLeidos = true;

        if (InputParameter?.Traspaso?.DocumentosExtraDestino != null && InputParameter.Traspaso.DocumentosExtraDestino.Any())
        {
            // An item joins the required list only when RequiereAceptacionCliente equals true, and
            // the extra list only when it equals false. Each required document must be opened
            // before continuing.
            this.DocumentosFondosRequeridos = InputParameter.Traspaso.DocumentosExtraDestino.Where(f => f.RequiereAceptacionCliente == true).ToList();
            this.DocumentosFondosRequeridosVisible = this.DocumentosFondosRequeridos.Any();
            this.DocumentosExtraDestino = InputParameter.Traspaso.DocumentosExtraDestino.Where(f => f.RequiereAceptacionCliente == false).ToList();

            if (this.DocumentosFondosRequeridos.Any())
            {
                this.DocumentosRequeridosLeidos = false;

                foreach (var documento in this.DocumentosFondosRequeridos)
                {
                    // Each required item gets this view model's command, so selecting it in the
                    // list marks it read here.
                    documento.SeleccionarDocumentoCommand = this.SeleccionarDocumentoCommand;
                }
            }
        }

        AvisoMifid = InputParameter.Traspaso.AvisoMifid;
    }

    public IList<DocumentoFondoViewModel> DocumentosFondosRequeridos { get => documentosFondosRequeridos; set => SetProperty(ref documentosFondosRequeridos, value); }
    public bool DocumentosFondosRequeridosVisible { get => _DocumentosFondosRequeridosVisible; set => SetProperty(ref _DocumentosFondosRequeridosVisible, value); }

    public IMvxAsyncCommand<DocumentoFondoViewModel> SeleccionarDocumentoCommand => _SeleccionarDocumentoCommand ??= new MvxAsyncCommand<DocumentoFondoViewModel>(ExecuteSeleccionarDocumentoCommand, documento => CanExecuteSeleccionarDocumentoCommand());

    private async Task ExecuteSeleccionarDocumentoCommand(DocumentoFondoViewModel documento)
    {
        try
        {
            IsBusy = true;

            // Every required document with the same Nombre is marked read, so documents that share
            // a name count as one. For example, two entries named "Folleto" are both read after
            // opening either.
            foreach (var docu in DocumentosFondosRequeridos)
            {
                if (docu.Nombre == documento.Nombre)
                {
                    docu.Leido = true;
                }
            }

            // Leido is set before the PDF opens, so the document counts as read even if OpenPdf
            // throws. The aggregate flag is recomputed only after OpenPdf returns.
            documento.Leido = true;

            // The saved file name is the document name, an underscore, the current day as ddMMyyyy
            // and ".pdf".
            await MvvmCross.Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(documento.URL, documento.Nombre + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", documento.Nombre);
            DocumentosRequeridosLeidos = DocumentosFondosRequeridos.All(d => d.Leido);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", "", -1, InformacionUrl);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private bool CanExecuteSeleccionarDocumentoCommand()
    {
        return true;
    }

    /// <summary>
    /// The setter re-raises AceptarCommand's and TraspasarFondoCommand's CanExecute because those commands depend on this flag.
    /// </summary>
    public bool DocumentosRequeridosLeidos { get => _DocumentosRequeridosLeidos; set { SetProperty(ref _DocumentosRequeridosLeidos, value); AceptarCommand.RaiseCanExecuteChanged(); TraspasarFondoCommand.RaiseCanExecuteChanged(); } }

    public IMvxAsyncCommand DescargarPreContratoCommand => _descargarPreContratoCommand ??= new MvxAsyncCommand(ExecuteDescargarPreContratoCommand, CanExecuteDescargarPreContratoCommand);

    private async Task ExecuteDescargarPreContratoCommand()
    {
        try
        {
            IsBusy = true;

            // A rejected or missing pre-contract shows the shared download error alert and leaves
            // PrecontratoLeido false, which keeps AceptarCommand disabled.
            if (precontrato != null && !precontrato.Rejected)
            {
                await MvvmCross.Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(precontrato.Documento, DateTime.Now.ToString("ddMMyyyy") + "_" + GetLocalizedText("InfoPrecontractual"), "Informacion precontractual");
                PrecontratoLeido = true;
            }
            else
            {
                await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("ErrorDownloadFile"), GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", "", -1, InformacionUrl);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private bool CanExecuteDescargarPreContratoCommand()
    {
        return true;
    }

    /// <summary>
    /// Its setter re-raises only AceptarCommand. TraspasarFondoCommand follows through Aceptado
    /// once the user accepts.
    /// </summary>
    public bool PrecontratoLeido { get => _PrecontratoLeido; set { SetProperty(ref _PrecontratoLeido, value); AceptarCommand.RaiseCanExecuteChanged(); } }

    public IMvxAsyncCommand AceptarCommand => _aceptarCommand ??= new MvxAsyncCommand(ExecuteAceptarCommand, CanExecuteAceptarCommand);

    private async Task ExecuteAceptarCommand()
    {
        try
        {
            // Toggles rather than sets, so a second tap withdraws acceptance and, through the
            // Aceptado setter, disables continuing again.
            Aceptado = !Aceptado;
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", "", -1, InformacionUrl);
        }
    }

    private bool CanExecuteAceptarCommand()
    {
        // Acceptance unlocks only after the pre-contract was opened and every required fund
        // document was read.
        return PrecontratoLeido && DocumentosRequeridosLeidos;
    }

    public IMvxAsyncCommand<DocumentoFondoViewModel> DescargarDocumentoCommand => descargarDocumentoCommand ??= new MvxAsyncCommand<DocumentoFondoViewModel>(ExecuteDescargarDocumentoCommand);

    private async Task ExecuteDescargarDocumentoCommand(DocumentoFondoViewModel documento)
    {
        IDocumentManager documentManager = MvvmCross.Mvx.IoCProvider.Resolve<IDocumentManager>();
        try
        {
            IsBusy = true;
            string extensionFichero = "";
            string nombreFichero = documento.Nombre;
            // The extension check is case-insensitive. "Folleto.PDF" is kept as is, while
            // "Folleto" becomes "Folleto.pdf", giving a saved name of ddMMyyyy_Folleto.pdf.
            if (!nombreFichero.ToUpper().EndsWith(".PDF"))
            {
                extensionFichero = ".pdf";
            }

            await documentManager.OpenPdf(documento.URL, DateTime.Now.ToString("ddMMyyyy") + "_" + nombreFichero + extensionFichero, documento.Nombre);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", "", -1, InformacionUrl);
        }
        finally
        {
            IsBusy = false;
        }
    }

    public IMvxAsyncCommand DescargarCuentaGlobalesCommand => _descargarCuentasGlobalesCommand ??= new MvxAsyncCommand(ExecuteDescargarCuentaGlobalesCommand, CanExecuteDescargarCuentaGlobalesCommand);

    private async Task ExecuteDescargarCuentaGlobalesCommand()
    {
        try
        {
            IsBusy = true;

            // Follows the same pattern as the pre-contract: only a present, non-rejected document
            // is opened. Only then does CuentasGlobalesDescargado turn true and continuing get
            // re-evaluated.
            if (documentosGlobal != null && !documentosGlobal.Rejected)
            {
                await MvvmCross.Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(documentosGlobal.Documento, DateTime.Now.ToString("ddMMyyyy") + "_" + documentosGlobal.NombreDocumento, "Información cuentas globales");
                CuentasGlobalesDescargado = true;
            }
            else
            {
                await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("ErrorDownloadFile"), GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", "", -1, InformacionUrl);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private bool CanExecuteDescargarCuentaGlobalesCommand()
    {
        return true;
    }

    public IMvxAsyncCommand TraspasarFondoCommand => _traspasarFondoCommand ??= new MvxAsyncCommand(ExecuteTraspasarFondoCommand, CanExecuteTraspasarFondoCommand);

    private async Task ExecuteTraspasarFondoCommand()
    {
        try
        {
            // The signature step receives the identifiers and transfer item this step was given,
            // plus the analytics data in Flat.
            var args = new TraspasarFondoExternoInversionFirmaViewModelArgs()
            {
                TransactionID = InputParameter.TransactionID,
                IdOperacion = InputParameter.IdOperacion,
                Traspaso = InputParameter.Traspaso,
                Flat = InputParameter?.Flat
            };

            await _navigationService.Navigate<TraspasarFondoExternoInversionFirmaViewModel, TraspasarFondoExternoInversionFirmaViewModelArgs>(args);

            // Tracking runs only after Navigate completes without throwing.
            FirmaTraspasoExternoAdobe();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", "", -1, InformacionUrl);
        }
    }

    private bool CanExecuteTraspasarFondoCommand()
    {
        return ValidarContinuar();
    }

    /// <summary>
    /// Continuing requires acceptance when a pre-contract is required, and a downloaded global
    /// accounts document when one is sent, and every required fund document must have been opened.
    /// </summary>
    private bool ValidarContinuar()
    {
        // Example: with RequierePrecontractual true, EnvioCuentas false and no required fund
        // documents, this returns true only after the pre-contract is opened and Aceptar is tapped
        // once, turning Aceptado from false to true.
        if (InputParameter.Traspaso.RequierePrecontractual && !Aceptado)
        {
            return false;
        }

        if (InputParameter.Traspaso.EnvioCuentas && !CuentasGlobalesDescargado)
        {
            return false;
        }

        if (!DocumentosRequeridosLeidos)
        {
            return false;
        }

        return true;
    }

    public List<DocumentoFondoViewModel> DocumentosExtraDestino { get => documentosExtraDestino; set => SetProperty(ref documentosExtraDestino, value); }

    public bool RequiereMostrarPrecontrato { get => _requiereMostrarPrecontrato; set => SetProperty(ref _requiereMostrarPrecontrato, value); }

    public bool Aceptado { get => aceptado; set { SetProperty(ref aceptado, value); TraspasarFondoCommand.RaiseCanExecuteChanged(); } }
    public string CuentaNombre { get => cuentaNombre; set => SetProperty(ref cuentaNombre, value); }
    public string CuentaNumero { get => cuentaNumero; set => SetProperty(ref cuentaNumero, value); }
    public string FondoOrigenNombre { get => fondoOrigenNombre; set => SetProperty(ref fondoOrigenNombre, value); }
    public string FondoOrigenNumero { get => fondoOrigenNumero; set => SetProperty(ref fondoOrigenNumero, value); }
    public string FondoDestinoNombre { get => fondoDestinoNombre; set => SetProperty(ref fondoDestinoNombre, value); }
    public string FondoDestinoNumero { get => fondoDestinoNumero; set => SetProperty(ref fondoDestinoNumero, value); }
    public AmountViewModel ImporteAproximado { get => importeAproximado; set => SetProperty(ref importeAproximado, value); }
    public string Fecha { get => fecha; set => SetProperty(ref fecha, value); }
    public string CodigoCuentaParticipe { get => codigoCuentaParticipe; set => SetProperty(ref codigoCuentaParticipe, value); }
    public string TipoTraspaso { get => tipoTraspaso; set => SetProperty(ref tipoTraspaso, value); }
    public string ImporteStr { get => importeStr; set => SetProperty(ref importeStr, value); }
    /// <summary>
    /// This setter raises TraspasarFondoCommand's CanExecute, like the Aceptado setter.
    /// </summary>
    public bool CuentasGlobalesDescargado { get => cuentasGlobalesDescargado; set { SetProperty(ref cuentasGlobalesDescargado, value); TraspasarFondoCommand.RaiseCanExecuteChanged(); } }
    public string ComercializadoraNombre { get => comercializadoraNombre; set => SetProperty(ref comercializadoraNombre, value); }
    public string ComercializadoraNIF { get => comercializadoraNIF; set => SetProperty(ref comercializadoraNIF, value); }
    public bool RequierePrecontractual { get => requierePrecontractual; set => SetProperty(ref requierePrecontractual, value); }
    public bool EnvioCuentas { get => envioCuentas; set => SetProperty(ref envioCuentas, value); }
    public string AvisoMifid { get => _avisoMifid; set => SetProperty(ref _avisoMifid, value); }

    /// <summary>
    /// Returns null. This screen's analytics state is sent by FirmaTraspasoExternoAdobe instead.
    /// </summary>
    public override Dictionary<string, string> GenerarDataLayer()
    {
        return null;
    }

    private void FirmaTraspasoExternoAdobe()
    {
        // Describes step 5 of the contracting process as in progress. ProcessTerm is the enum name
        // of TipoTraspaso, and event number 5 is paired with the Flat transaction id.
        var dataLayer = new DataLayerBuilder()
            .WithSubsections("fondos", "traspaso externo de fondos", "5 firma")
            .WithProductType("fondos")
            .WithProductCode(InputParameter?.Flat?.ProductCode)
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessStep("5").WithProcessType("contratacion").WithProcessName("traspaso externo de fondos").WithProductName(InputParameter?.Flat?.ProductName)
            .WithProcessStatus("en curso")
            .WithProcessTerm(InputParameter?.Traspaso?.TipoTraspaso.ToString())
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithEvent(5, InputParameter?.Flat?.TransactionId)
            .Build();

        TrackState(dataLayer);
    }
}

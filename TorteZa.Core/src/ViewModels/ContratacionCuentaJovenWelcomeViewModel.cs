/*
 * Welcome screen for opening a youth account. During Initialize it builds the analytics property
 * set for the flow, then loads the minimum and maximum age, description and welcome URL from the
 * account parameters, and the screen image. After that it records the welcome state.
 * ProcesarMensajeSimulador clears private file data and moves on to the detail screen, passing the
 * same property set. A separate command opens a linked document from a URI as a PDF.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.AltaCuenta;
using TorteZa.Core.Services;

namespace TorteZa.Core.ViewModels;

public class ContratacionCuentaJovenWelcomeViewModelArgs : BaseViewModelArgs
{
}

public class ContratacionCuentaJovenWelcomeViewModel : BaseReturnableWizardViewModel< ContratacionCuentaJovenWelcomeViewModelArgs>
{

    private readonly IUsuarioManager _usuarioManager;

    /// <summary>
    /// Built in Initialize and shared by the welcome tracking and the detail screen's arguments; it
    /// stays null if Initialize throws before assigning it.
    /// </summary>
    private PropiedadesFlat _flat;
    private string _Descripcion;
    private byte[] _rutaImagen;
    private string _urlBienvenida;

    private int _EdadMinima;
    private int _EdadMaxima;
    private IMvxAsyncCommand<Uri> _leerDocumentoCommand;

    protected override bool IsNonReturnableCheckpoint => true;
    public ContratacionCuentaJovenWelcomeViewModel() : base()
    {
        _usuarioManager = Mvx.IoCProvider.Resolve<IUsuarioManager>();
    }

    //Inicice del la clase, lance automaticamente
    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;
            Title = GetLocalizedText(nameof(Title));

			// ProductCode is set to an empty string and TransactionId is left unset, so both the
			// welcome tracking and the detail screen receive them that way.
			_flat = new PropiedadesFlat() { ProductName = "cuenta joven", ProcessName = "contratacion cuenta joven", ProcessOrigin = "contratar productos", ProductCode = "" };

			await SetParametros();

			RegistrarWelcomeContratacionCuentaJovenFlat();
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
    /// Each key is optional, and a missing key leaves its property at the default (0 or null). The
    /// order matters: int.Parse throws FormatException on a non-numeric age, which skips the later
    /// keys and the image and ends in Initialize's catch. For example, "EdadMinimaCuentaJoven" =
    /// "14" sets EdadMinima to 14.
    /// </summary>
    private async Task SetParametros()
    {
        var responce = await Mvx.IoCProvider.Resolve<IAltaCuentasManager>().ObtenerParametrizacionCuenta(Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas.TipoCuentaGeneral.CuentaJoven);

        if(responce.LinkInformacionCuenta.TryGetValue("EdadMinimaCuentaJoven", out var  valor))
        {
            EdadMinima = int.Parse(valor);
        }
        if (responce.LinkInformacionCuenta.TryGetValue("EdadMaximaCuentaJoven", out var valor1))
        {
            EdadMaxima = int.Parse(valor1);
        }
        if (responce.LinkInformacionCuenta.TryGetValue("DescripcionCuentaJoven", out var valor2))
        {
            Descripcion = valor2;
        }
        if (responce.LinkInformacionCuenta.TryGetValue("UrlBienvenidaCuentaJoven", out var valor3))
        {
            UrlBienvenida = valor3;
        }
		// The image is fetched by a fixed key whatever the parameter dictionary contains.
		RutaImagen = await ObtenerImagen("contratacioncuentajoven");
	}

    public string Descripcion { get => _Descripcion; set => SetProperty(ref _Descripcion, value); }
    public byte[] RutaImagen { get => _rutaImagen; set => SetProperty(ref _rutaImagen, value); }
    public string UrlBienvenida { get => _urlBienvenida; set => SetProperty(ref _urlBienvenida, value); }
    public int EdadMinima { get => _EdadMinima; set => SetProperty(ref _EdadMinima, value); }
    public int EdadMaxima { get => _EdadMaxima; set => SetProperty(ref _EdadMaxima, value); }

	/// <summary>
	/// Clears private data through IFileService before navigating, then passes _flat so the detail
	/// screen continues the same analytics properties. On failure it records an error state with
	/// the exception message before calling the shared handler.
	/// </summary>
	public async Task ProcesarMensajeSimulador(string jsonmessage)
    {
        try
        {
            IsBusy = true;

            Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();

            ContratacionCuentaJovenDetalleViewModelArgs vmArgs = new ContratacionCuentaJovenDetalleViewModelArgs()
            {
                Flat = this._flat,
            };

            await _navigationService.Navigate<ContratacionCuentaJovenDetalleViewModel, ContratacionCuentaJovenDetalleViewModelArgs>(vmArgs);
        }
        catch (Exception ex)
        {
            // The exception message is used both as the suffix after "error:" in the page content
            // type and as the fourth subsection.
            RegistrarErrorContratacionCuentaJovenFlat(ex.Message);
            await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.bank.example/forms/informacion");
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Takes the document URI as its parameter; CanExecute is false for a null URI.
    /// </summary>
    public IMvxAsyncCommand<Uri> LeerDocumentoCommand => _leerDocumentoCommand
           ?? (_leerDocumentoCommand = new MvxAsyncCommand<Uri>(
                async (url) => await ExecuteLeerDocumentoCommand(url),
                (url) => CanExecuteLeerDocumentoCommand(url)));

    private async Task ExecuteLeerDocumentoCommand(Uri url)
    {
        try
        {
            IsBusyDocumento = true;
            // Takes the last path segment. For example, ".../docs/terminos.pdf" gives Segments
            // "/", "docs/", "terminos.pdf", so id is "terminos.pdf". A URI that has only the root
            // path gives "/".
            var id = url.Segments[url.Segments.Count() - 1];
            IDocumentManager _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
            // Passes the URI text itself, and the file name is today's date in ddMMyyyy form, an
            // underscore, then the segment.
            await _documentManager.OpenPdf(url.ToString(), $"{DateTime.Now:ddMMyyyy}_{id}", "");
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false, "Client Operation", string.Empty, -1, "https://www.bank.example/forms/informacion");
        }
        finally
        {
            IsBusyDocumento = false;
        }
    }

    private bool CanExecuteLeerDocumentoCommand(Uri url) => url != null;

    #region Adobe Methods

    /// <summary>
    /// Returns null; tracking for this screen goes through the TrackState calls below.
    /// </summary>
    public override Dictionary<string, string> GenerarDataLayer() => null;


    /// <summary>
    /// Reads _flat directly and sets no process term; the subsection is "informacion ventajas". It
    /// runs after SetParametros, so a parameter failure skips this state.
    /// </summary>
    private void RegistrarWelcomeContratacionCuentaJovenFlat() =>
        TrackState(new DataLayerBuilder()
                .WithSubsections("cuentas", "contratacion cuenta joven", "informacion ventajas", "", "", "")
                .WithProductName(_flat.ProductName)
                .WithProductType("cuentas")
                .WithProductArea("particulares")
                .WithProductCode(_flat.ProductCode)
                .WithTransactionID(_flat.TransactionId)
                .WithProcessType("contratacion")
                .WithProcessName(_flat.ProcessName)
                .WithProcessOrigin(_flat.ProcessOrigin)
                .Build()
                );

    /// <summary>
    /// Builds the error state from InputParameter.Flat through null-conditional access, not from
    /// _flat, so missing values become null fields.
    /// </summary>
    private void RegistrarErrorContratacionCuentaJovenFlat(string error) =>
    TrackState(new DataLayerBuilder()
        .WithPageContentType($"error:{error}")
        .WithSubsections("cuentas", "contratacion cuenta joven", "error", error, "", "")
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
    #endregion Adobe Methods

}

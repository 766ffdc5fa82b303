/*
 * Runs the pension plan contracting simulator as a web process inside a wizard step. Initialize
 * checks that the user has identity and session tokens, fetches identity cookies if they are
 * missing, sets them for the identity base URL and asks the simulator manager for the process URL.
 * Setting Url makes bound views re-read the Body form data. Messages from the page go through
 * ProcesarMensajeSimulador, which opens a base64 PDF or picks a pension screen from the user's
 * holdings. DescargarYAbrirDocumento opens downloaded PDFs through the document manager and shows
 * other types in the internal web view.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Simuladores;

using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Simuladores;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.ViewModels.Simuladores.Model;

using MimeTypes;
using MvvmCross;

using Newtonsoft.Json;

using System.Text;

namespace TorteZa.Core.ViewModels;

public class SimuladorContratacionPlanPensionesViewModel : BaseReturnableWizardViewModel
{
    protected override bool IsNonReturnableCheckpoint => false;

    public override bool UsarAspaParaCancelar => true;

    /// <summary>
    /// Resolved once from the IoC container and shared by the base64 PDF path and the URL PDF path.
    /// </summary>
    private IDocumentManager _documentManager;
    public SimuladorContratacionPlanPensionesViewModel()
    {
        _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
    }


    /// <summary>
    /// The base initialization runs first. Any exception goes to HandleTalvotixError with true, and
    /// IsBusy is cleared in finally, even after the early Close.
    /// </summary>
    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;
            
            // Esto lo hacemos porque en la primera carga no viene el plano pintado bien del todo
            await Task.Delay(1000);
            Title = GetLocalizedText("Title");
            // This is set before the token check, so it applies whether the page loads or the view
            // closes.
            BypassIdleTimeoutKick = true;

            // Both tokens are required, and a null user fails the check as well. In that case the
            // view shows an alert and closes, and Url stays empty.
            if (string.IsNullOrEmpty(App.Usuario?.TokenIdentity) || string.IsNullOrEmpty(App.Usuario?.SessionToken))
            {
                await _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("ErrorServicioNoDisponible"), GetLocalizedSharedText("LoSentimos"));
                await _navigationService.Close(this);
            }
            else
            {
                // Cookies are fetched only when missing. The call's return value is ignored, and
                // the next step reads App.Usuario.CookiesIdentity again.
                if (string.IsNullOrEmpty(App.Usuario?.CookiesIdentity))
                {
                    var identidadCookieService = Mvx.IoCProvider.Resolve<IIdentidadCookieService>();
                    await identidadCookieService.GetCookiesIdentidad();
                }

                // The cookies are set before the process URL is requested.
                await _webService.SetCookies(ApiSettings.JaltatixIdentidadBaseUrl, App.Usuario?.CookiesIdentity);

                // A non-empty Url notifies Body through its setter. BodyIOS has no such link, so
                // it is notified explicitly here.
                Url = await CargarUrlAhorroRentaConAutenticacion();
                RaisePropertyChanged(() => BodyIOS);
            }
            // This is set on both branches, including after the view has been closed.
            BackText = GetLocalizedText("Volver");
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
    /// Sends an empty request. Interpolating UrlProceso turns a null value into an empty string,
    /// while a null response throws inside Initialize's try block.
    /// </summary>
    private async Task<string> CargarUrlAhorroRentaConAutenticacion()
    {
        var simuladoresManager = Mvx.IoCProvider.Resolve<ISimuladoresManager>();
        var response = await simuladoresManager.CrearProcesoSimuladorContratacionPlanPensiones(new CrearProcesoSimuladorContratacionPlanPensionesRequest());
        return $"{response.UrlProceso}";
    }

    private byte[] _Body;

    private string _BodyIOS;
    /// <summary>
    /// Body and BodyIOS build the same text. Body is returned as UTF-8 bytes and BodyIOS as a
    /// string, and both are rebuilt on every read.
    /// </summary>
    public byte[] Body
    {
        get
        {
            // The form body carries the session token, a fixed process id of 1 and the platform
            // name; for example "x-talvotix-st=abc&idProceso=1&app-so=ios". App.Usuario is not
            // null-checked here, so this throws without a logged-in user.
            return Encoding.UTF8.GetBytes($"x-talvotix-st={App.Usuario.SessionToken}&idProceso={1}&app-so={(App.IsAndroid() ? "android" : "ios")}");
        }
    }
    public string BodyIOS
    {
        get
        {
            return $"x-talvotix-st={App.Usuario.SessionToken}&idProceso={1}&app-so={(App.IsAndroid() ? "android" : "ios")}";
        }
    }

    /// <summary>
    /// Clearing Url to empty or null does not notify Body.
    /// </summary>
    private string _url = string.Empty;
    public string Url
    {
        get => _url;
        set
        {
            SetProperty(ref _url, value);
            if (!string.IsNullOrEmpty(value))
                RaisePropertyChanged(() => Body);
        }
    }


    private string _BackText;
    public string BackText
    {
        get => _BackText;
        set => SetProperty(ref _BackText, value);
    }

    /// <summary>
    /// The message is first read as the base type to get Simulador. Both "planes_pensiones" and
    /// "planes-pensiones" match, ignoring case. Any other simulator is ignored without feedback,
    /// and a null Simulador throws into HandleTalvotixError with false.
    /// </summary>
    public async Task ProcesarMensajeSimulador(string jsonmessage)
    {
        try
        {
            IsBusy = true;
            BaseSimuladorMensaje simuladorMensaje = JsonConvert.DeserializeObject<BaseSimuladorMensaje>(jsonmessage);
            if (simuladorMensaje.Simulador.Equals("planes_pensiones", StringComparison.OrdinalIgnoreCase) || simuladorMensaje.Simulador.Equals("planes-pensiones", StringComparison.OrdinalIgnoreCase))
            {
                // The same JSON is deserialized again into the pension-specific message type to
                // read DocumentoPdf and AliasGestora.
                SimuladorContratacionPlanPensionesMensaje ppSeleccionado = JsonConvert.DeserializeObject<SimuladorContratacionPlanPensionesMensaje>(jsonmessage);

                // A message with a PDF carries it as base64 and is opened directly; invalid base64
                // throws and is reported through HandleTalvotixError.
                if (!string.IsNullOrEmpty(ppSeleccionado.DocumentoPdf))
                {
                    byte[]? body = Convert.FromBase64String(ppSeleccionado.DocumentoPdf);

                    // The file name carries the current date in ddMMyyyy format after the
                    // "simppensiones_" prefix.
                    await _documentManager.OpenPdf(body, $"simppensiones_{DateTime.Now.ToString("ddMMyyyy")}.pdf", "Planes de pensiones");
                }
                else
                {
                    //Mostramos pantalla de pensiones para aportación extraordinaría si tiene un plan contratado, en caso contrario pensiones para una nueva contratación.

                    var posicionGlobalManager = Mvx.IoCProvider.Resolve<IPosicionGlobalManager>();

                    // Only pension plan products are requested. A null result or a null or empty
                    // list counts as having no plan.
                    ProductosPosicionGlobal apiResult = await posicionGlobalManager.ObtenerProductosPorTipo(new string[] { "Inversion_PLANES_PENSION" });

                    bool tienePlanesPension = (apiResult?.Inversion?.PlanesPension != null && apiResult.Inversion.PlanesPension.Any());

                    if (tienePlanesPension)
                    {
                        AportacionExtraordinariaPensionesViewModelArgs paramsViewModel = new AportacionExtraordinariaPensionesViewModelArgs()
                        {
                            AliasGestora = ppSeleccionado.AliasGestora
                        };
                        await _navigationService.Navigate<AportacionExtraordinariaPensionesViewModel, AportacionExtraordinariaPensionesViewModelArgs>(paramsViewModel);
                    }
                    else
                    {
                        AltaCuentaPlanesPensionesViewModelArgs paramsViewModel = new AltaCuentaPlanesPensionesViewModelArgs()
                        {
                            AliasGestora = ppSeleccionado.AliasGestora
                        };
                        await _navigationService.Navigate<AltaCuentaPlanesPensionesViewModel, AltaCuentaPlanesPensionesViewModelArgs>(paramsViewModel);
                    }
                }

            }
        }
        catch (Exception ex)
        {           
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            IsBusy = false;
        }

    }

    /// <summary>
    /// On Android the download runs only when CheckPermissions returns true. Otherwise nothing
    /// happens and no message is shown.
    /// </summary>
    public async Task DescargarYAbrirDocumento(string url, string cookieValor, string mimeType)
    {
        try
        {
            IsBusy = true;
            if (App.IsAndroid())
            {
                var permisosManager = Mvx.IoCProvider.Resolve<IPermissionsService>();
                if (permisosManager.CheckPermissions())
                {
                    await DescargarEnCarpetaDescargas(url, cookieValor, mimeType);
                }
            }
            else
            {
                await DescargarEnCarpetaDescargas(url, cookieValor, mimeType);
            }
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private async Task DescargarEnCarpetaDescargas(string url, string cookieValor, string mimeType)
    {
        // With false as the second argument, an unmapped MIME type does not throw. It yields a
        // non-".pdf" extension and falls through to the web view branch.
        string extension = MimeTypeMap.GetExtension(mimeType, false);

        if (extension == ".pdf")
        {
            // The name is the last URL segment, for example ".../docs/informe.pdf" gives
            // "informe.pdf". That name becomes the title and, with the date prefix, the file name.
            string nombreArchivo = Path.GetFileName(url);
            await _documentManager.OpenPdf(url, $"{DateTime.Now.ToString("ddMMyyyy")}_{nombreArchivo}", nombreArchivo);
        }
        else
        {
            // A non-PDF document opens the same URL in the internal web view with an empty title.
            Navigate(string.Empty, TipoAccion.InternalWeb, url);
        }
    }


}

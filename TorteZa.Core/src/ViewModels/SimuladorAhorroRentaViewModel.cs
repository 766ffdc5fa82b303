/*
 * Hosts the savings-and-tax simulator web page and reacts to messages it sends back. Initialize
 * requires both identity tokens and otherwise shows an alert and closes. When the tokens are
 * there, it makes sure identity cookies exist, sets them for the identity base URL, and then asks
 * the simulators manager for a process whose UrlProceso becomes Url. Body and BodyIOS are computed
 * from the current session token each time they are read. Setting Url and the explicit notify make
 * bindings fetch them once the URL is known. ProcesarMensajeSimulador decodes JSON from the page
 * and either opens a PDF or moves on to a pension screen, depending on whether the user already
 * holds pension plans.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Simuladores;
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using MvvmCross;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Simuladores;
using TorteZa.Core.Helpers;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.ViewModels.Simuladores.Model;
using Newtonsoft.Json;

namespace TorteZa.Core.ViewModels;

public class SimuladorAhorroRentaViewModel : BaseReturnableWizardViewModel
{
    private IDocumentManager _documentManager;
    private byte[] _Body;

    private string _BodyIOS;

    private string _url = string.Empty;

    private string _BackText;

    protected override bool IsNonReturnableCheckpoint
    {
        get { return false; }
    }

    public override bool UsarAspaParaCancelar
    {
        get { return true; }
    }

    public SimuladorAhorroRentaViewModel()
    {
        // Resolved once here and used by ProcesarMensajeSimulador to open PDFs.
        _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
    }

    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;
            await Task.Delay(1000);

            Title = GetLocalizedText("Title");
            BypassIdleTimeoutKick = true;

            // Both TokenIdentity and SessionToken are needed. If either one is null or empty, or
            // there is no user, the alert is shown and the view closes without loading anything.
            if (string.IsNullOrEmpty(App.Usuario?.TokenIdentity) ||
                string.IsNullOrEmpty(App.Usuario?.SessionToken))
            {
                await _navigationService.ShowAlertDialogAsync(
                    GetLocalizedSharedText("ErrorServicioNoDisponible"),
                    GetLocalizedSharedText("LoSentimos"));

                await _navigationService.Close(this);
            }
            else
            {
                // Cookies are only fetched when missing. The fetch must happen before SetCookies,
                // which reads CookiesIdentity afterwards.
                if (string.IsNullOrEmpty(App.Usuario?.CookiesIdentity))
                {
                    await Mvx.IoCProvider.Resolve<IIdentidadCookieService>().GetCookiesIdentidad();
                }

                await _webService.SetCookies(ApiSettings.JaltatixIdentidadBaseUrl, App.Usuario?.CookiesIdentity);

                Url = await CargarUrlAhorroRentaConAutenticacion();
                // BodyIOS has no setter, so bindings only re-read it after this notification,
                // which comes once Url is set.
                this.RaisePropertyChanged(() => BodyIOS);
            }
            
            // This runs in both branches, including after the view has been closed for missing
            // tokens.
            BackText = GetLocalizedText("Volver");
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

    /// <summary>
    /// Sends an empty request. A null UrlProceso interpolates to an empty string, and an empty Url
    /// then does not trigger the Body notification.
    /// </summary>
    private async Task<string> CargarUrlAhorroRentaConAutenticacion()
    {
        var result =
            await Mvx.IoCProvider.Resolve<ISimuladoresManager>()
                .CrearProcesoSimuladorAhorroRenta(new CrearProcesoSimuladorAhorroRentaRequest());

        return $"{result.UrlProceso}";
    }

    /// <summary>
    /// Built afresh on every read and throws if App.Usuario is null. Example: token abc on Android
    /// gives the UTF-8 bytes of "x-talvotix-st=abc&amp;idProceso=1&amp;app-so=android".
    /// </summary>
    public byte[] Body
    {
        get
        {
            return Encoding.UTF8.GetBytes(
                $"x-talvotix-st={App.Usuario.SessionToken}" +
                $"&idProceso=1" +
                $"&app-so={(App.IsAndroid() ? "android" : "ios")}");
        }
    }

    /// <summary>
    /// The same key-value text as Body, kept as a string rather than bytes.
    /// </summary>
    public string BodyIOS
    {
        get
        {
            return $"x-talvotix-st={App.Usuario.SessionToken}" +
                   $"&idProceso=1" +
                   $"&app-so={(App.IsAndroid() ? "android" : "ios")}";
        }
    }

    public string Url
    {
        get { return _url; }
        set
        {
            SetProperty(ref _url, value);

            // Body is only announced when there is a URL to load it with.
            if (!String.IsNullOrEmpty(value))
            {
                this.RaisePropertyChanged(() => Body);
            }
        }
    }

    public string BackText
    {
        get { return _BackText; }
        set { SetProperty(ref _BackText, value); }
    }

    /// <summary>
    /// Any failure, whether unparsable JSON, a null message, a missing Simulador or bad base64,
    /// goes to HandleTalvotixError, and IsBusy is cleared in every case.
    /// </summary>
    public async Task ProcesarMensajeSimulador(string jsonmessage)
    {
        try
        {
            IsBusy = true;

            var baseSimuladorMensaje = JsonConvert.DeserializeObject<BaseSimuladorMensaje>(jsonmessage);

            // Only "ahorro-renta", in any letter case, is handled. Messages from any other
            // simulator are ignored.
            if (baseSimuladorMensaje.Simulador.Equals("ahorro-renta", StringComparison.OrdinalIgnoreCase))
            {
                // The same JSON is read again as the specific message type to get the PDF and
                // amount fields.
                var aportacion = JsonConvert.DeserializeObject<SimuladorAhorroRentaMensaje>(jsonmessage);

                // A PDF takes priority. Navigation only happens when the message carries no
                // document.
                if (!string.IsNullOrEmpty(aportacion.DocumentoPdf))
                {
                    // Invalid base64 throws and is reported through HandleTalvotixError.
                    var byteArray = Convert.FromBase64String(aportacion.DocumentoPdf);
                    
                    // The file name ends with the local date as day, month and four-digit year
                    // digits.
                    await _documentManager.OpenPdf(byteArray, $"simahorrofiscal_{DateTime.Now:ddMMyyyy}.pdf",
                        "Ahorro Fiscal");
                }
                else
                {
                    // Asks only for pension-plan products to decide where the simulated amount
                    // goes.
                    var productos = await Mvx.IoCProvider.Resolve<IPosicionGlobalManager>()
                        .ObtenerProductosPorTipo(new[] { "Inversion_PLANES_PENSION" });

                    // Any existing plan leads to the extraordinary contribution screen. No plans,
                    // or a null result at any level, leads to opening a plan account. Both screens
                    // receive the simulated Aportacion.
                    if (productos?.Inversion?.PlanesPension != null && productos.Inversion.PlanesPension.Any())
                    {
                        var viewModelArgs = new AportacionExtraordinariaPensionesViewModelArgs()
                        {
                            ImporteSimulacion = aportacion.Aportacion
                        };
                        await _navigationService
                            .Navigate<AportacionExtraordinariaPensionesViewModel,
                                AportacionExtraordinariaPensionesViewModelArgs>(viewModelArgs);
                    }
                    else
                    {
                        var viewModelArgs = new AltaCuentaPlanesPensionesViewModelArgs()
                        {
                            ImporteSimulacion = aportacion.Aportacion
                        };
                        await _navigationService
                            .Navigate<AltaCuentaPlanesPensionesViewModel, AltaCuentaPlanesPensionesViewModelArgs>(
                                viewModelArgs);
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
}

/*
 * Hosts the mortgage simulator web page in the same way as the savings simulator. It checks the
 * identity tokens, prepares the identity cookies, requests a process URL and exposes a form-style
 * Body and BodyIOS built from the session token. The only message it acts on is a PDF document
 * from the page, which it decodes and opens.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using MvvmCross;
using TorteZa.Core.Managers;
using Newtonsoft.Json;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Simuladores;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.ViewModels.Simuladores.Model;

namespace TorteZa.Core.ViewModels;

public class SimuladorCalcularHipotecaViewModel : BaseReturnableWizardViewModel
{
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

    public SimuladorCalcularHipotecaViewModel()
    {
    }

    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;
            // A one-second wait before the title and token check, with IsBusy already set.
            await Task.Delay(1000);

            Title = GetLocalizedText("Title");
            
            BypassIdleTimeoutKick = true;

            // A missing TokenIdentity or SessionToken, or no user, shows the alert and closes the
            // view.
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
                // Cookies must exist before SetCookies reads CookiesIdentity, so they are fetched
                // here when empty.
                if (string.IsNullOrEmpty(App.Usuario?.CookiesIdentity))
                {
                    await Mvx.IoCProvider.Resolve<IIdentidadCookieService>().GetCookiesIdentidad();
                }

                await _webService.SetCookies(ApiSettings.JaltatixIdentidadBaseUrl, App.Usuario?.CookiesIdentity);
                
                // Setting Url announces Body when the URL is non-empty. BodyIOS is announced
                // explicitly right after.
                Url = await CargarUrlContratarHipotecaConAutenticacion();
                this.RaisePropertyChanged(() => BodyIOS);
            }
            
            // Reached in both branches, so BackText is set even after the view has closed.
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
    /// Takes no request argument. A null UrlProceso becomes an empty string.
    /// </summary>
    private async Task<string> CargarUrlContratarHipotecaConAutenticacion()
    {
        var result =
            await Mvx.IoCProvider.Resolve<ISimuladoresManager>()
                .CrearProcesoSimuladorContratarHipoteca();

        return $"{result.UrlProceso}";
    }
    
    /// <summary>
    /// Rebuilt on every read from the current session token, with idProceso fixed at 1 and app-so
    /// set by platform.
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
    /// The string form of Body, announced after Url is loaded.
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
    /// Errors from parsing, base64 decoding or opening the PDF are reported through
    /// HandleTalvotixError, and IsBusy is always cleared.
    /// </summary>
    public async Task ProcesarMensajeSimulador(string jsonmessage)
    {
        try
        {
            IsBusy = true;
            var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
            var hipotecasManager = Mvx.IoCProvider.Resolve<IProductsManager>();
            var baseSimuladorMensaje = JsonConvert.DeserializeObject<SimuladorHipotecasMensaje>(jsonmessage);

            // Both conditions must hold: the simulator name is "hipotecasweb", in any letter case,
            // and a PDF is present. Otherwise nothing happens.
            if (baseSimuladorMensaje.Simulador.Equals("hipotecasweb", StringComparison.OrdinalIgnoreCase) &&
                !string.IsNullOrEmpty(baseSimuladorMensaje.DocumentoPdf))
            {
                var byteArray = Convert.FromBase64String(baseSimuladorMensaje.DocumentoPdf);
                // The file name carries the local date as day, month and year digits.
                await documentManager.OpenPdf(byteArray, $"simhipotecas_{DateTime.Now:ddMMyyyy}.pdf",
                    "Hipotecas");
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

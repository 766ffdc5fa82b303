/*
 * Hosts the card simulator web page and turns its selection message into a card-contracting flow.
 * Initialize checks the identity tokens, returning early after an alert and close when one is
 * missing. It then ensures cookies, sets them and loads the process URL. Body and BodyIOS follow
 * the same token-based format as the other simulators. A "tarjetas" message builds a product id
 * from Bin and Convenio and opens ContratarTarjetaViewModel with the Flat argument, or an error
 * screen when either part is missing.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using MvvmCross;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Simuladores;
using TorteZa.Core.JaltatixManagers.Simuladores;
using TorteZa.Core.Services;
using TorteZa.Core.Services.Jaltatix;
using TorteZa.Core.ViewModels.Simuladores.Model;
using Newtonsoft.Json;

namespace TorteZa.Core.ViewModels;

public class SimuladorContratarTarjetaViewModel : BaseReturnableWizardViewModel<SimuladorContratarTarjetaViewModelArgs>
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

    public SimuladorContratarTarjetaViewModel()
    {
    }

    public override async Task Initialize()
    {
        await base.Initialize();

        try
        {
            // Busy is set before the title, then there is a 350 ms wait before the token check.
            IsBusy = true;

            Title = GetLocalizedText("Title");
            await Task.Delay(350);

            if (string.IsNullOrEmpty(App.Usuario?.TokenIdentity) ||
                string.IsNullOrEmpty(App.Usuario?.SessionToken))
            {
                // IsBusy is cleared before the alert, so the dialog is not shown over a busy
                // state. The finally block clears it again after the return.
                IsBusy = false;

                await _navigationService.ShowAlertDialogAsync(
                    GetLocalizedSharedText("ErrorServicioNoDisponible"),
                    GetLocalizedSharedText("LoSentimos"));

                await _navigationService.Close(this);

                return;
            }

            // Cookies are fetched only when empty and must exist before SetCookies reads them.
            if (string.IsNullOrEmpty(App.Usuario?.CookiesIdentity))
            {
                await Mvx.IoCProvider.Resolve<IIdentidadCookieService>().GetCookiesIdentidad();
            }

            await _webService.SetCookies(ApiSettings.JaltatixIdentidadBaseUrl, App.Usuario?.CookiesIdentity);

            // No BackText is set here, unlike the other simulators.
            Url = await CargarUrlSimuladorContratarTarjeta();

            this.RaisePropertyChanged(() => BodyIOS);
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
    /// A null UrlProceso yields an empty string, which leaves Body un-announced.
    /// </summary>
    private async Task<string> CargarUrlSimuladorContratarTarjeta()
    {
        var result =
            await Mvx.IoCProvider.Resolve<ISimuladoresManager>()
                .CrearProcesoSimuladorContratarTarjeta();

        return $"{result.UrlProceso}";
    }

    /// <summary>
    /// Computed on each read from the live session token; throws if App.Usuario is null.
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
    /// The string version of Body, announced once Url has been loaded.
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
    /// Parse, navigation and other failures go to HandleTalvotixError, and IsBusy is cleared in
    /// every case.
    /// </summary>
    public async Task ProcesarMensajeSimulador(string jsonmessage)
    {
        try
        {
            IsBusy = true;
    
            var baseSimuladorMensaje = JsonConvert.DeserializeObject<BaseSimuladorMensaje>(jsonmessage);

            // Only "tarjetas", in any letter case, is handled; other simulators are ignored.
            if (baseSimuladorMensaje.Simulador.Equals("tarjetas", StringComparison.OrdinalIgnoreCase))
            {
                var simuladorMensaje = JsonConvert.DeserializeObject<SimuladorContratarTarjetaMensaje>(jsonmessage);

                // Both Bin and Convenio must be non-empty, otherwise the error screen is shown
                // instead.
                if (!string.IsNullOrEmpty(simuladorMensaje?.Bin) && !string.IsNullOrEmpty(simuladorMensaje?.Convenio))
                {
                    // IdProducto is Bin followed by Convenio. Example: Bin "4567" and Convenio
                    // "01" give "456701".
                    simuladorMensaje.IdProducto = simuladorMensaje.Bin + simuladorMensaje.Convenio;

                    // Flat comes from the incoming arguments and is null when none were passed.
                    var viewModelArgs = new ContratarTarjetaViewModelArgs()
                    {
                        TarjetaSeleccionada = simuladorMensaje,
                        Flat = InputParameter?.Flat
                    };
                    await _navigationService.Navigate<ContratarTarjetaViewModel, ContratarTarjetaViewModelArgs>(viewModelArgs);
                }
                else
                {
                    await _navigationService.Navigate<ContratarTarjetaErrorViewModel>();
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

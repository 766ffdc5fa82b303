/*
 * Runs the welcome step of opening a Cuenta Con Tu Casa account. Start-up loads the product
 * parameters (age limits, welcome text and contractual information URL), the welcome image and a
 * fresh analytics object, then records the welcome page view. When ProcesarMensajeSimulador is
 * called, it checks whether the user already has an account of this kind and whether they fall
 * within the age range. If both checks pass, the analytics object is handed on to the step that
 * asks for the number of holders. A separate command opens a linked PDF.
 */
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Usuario;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels;

public class ContratarCuentaConTuCasaWelcomeViewModel : BaseReturnableWizardViewModel<ContratarCuentaConTuCasaWelcomeViewModelArgs>
{
    protected override bool IsNonReturnableCheckpoint => true;
    private readonly IUsuarioManager _usuarioManager;
    /// <summary>
    /// Analytics object created in Initialize and handed to the next wizard step, so later steps
    /// keep adding to the same one.
    /// </summary>
    private PropiedadesFlat _flat;
    private string _Descripcion;
    private byte[] _rutaImagen;
    private string _urlBienvenida;
    private int _EdadMinima;
    private int _EdadMaxima;
    public ContratarCuentaConTuCasaWelcomeViewModel()
    {
        _usuarioManager = Mvx.IoCProvider.Resolve<IUsuarioManager>();
    }
    public override async Task Initialize()
    {
        await base.Initialize();
        try
        {
            IsBusy = true;
            Title = GetLocalizedText("Title");
            var parametrosCuentaConTuCasa = await Mvx.IoCProvider.Resolve<IContratarCuentaConTuCasaManager>().GetParametrizacionCuentaContucasa();
            // The age limits stored here are what ProcesarMensajeSimulador checks against later,
            // so that method depends on Initialize having completed first.
            EdadMinima = parametrosCuentaConTuCasa.EdadMinimaContratacionValor;
            EdadMaxima = parametrosCuentaConTuCasa.EdadMaximaContratacionValor;
            Descripcion = parametrosCuentaConTuCasa?.ContratacionTextoWelcome;
            RutaImagen = await ObtenerImagen("cuentacontucasawelcome");
            UrlBienvenida = parametrosCuentaConTuCasa.UrlInformacionContractual;
            _flat = new PropiedadesFlat();
            // Runs after _flat is created so the tracked page view can include its transaction
            // identifier.
            InicioWelcomeInformacionFlat();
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
    public string Descripcion
    {
        get => _Descripcion;
        set => SetProperty(ref _Descripcion, value);
    }
    public byte[] RutaImagen
    {
        get => _rutaImagen;
        set => SetProperty(ref _rutaImagen, value);
    }

    public string UrlBienvenida
    {
        get => _urlBienvenida;
        set => SetProperty(ref _urlBienvenida, value);
    }

    public int EdadMinima
    {
        get => _EdadMinima;
        set => SetProperty(ref _EdadMinima, value);
    }
    public int EdadMaxima
    {
        get => _EdadMaxima;
        set => SetProperty(ref _EdadMaxima, value);
    }

    public async Task ProcesarMensajeSimulador(string jsonmessage)
    {
        try
        {
            IsBusy = true;
            // Private data is deleted before any checks, so it is gone even when the flow stops at
            // the account or age check.
            Mvx.IoCProvider.Resolve<IFileService>().DeletePrivateData();
            var cuentasJaltatix = await Mvx.IoCProvider.Resolve<Core.JaltatixManagers.ICuentasManager>().GetMisCuentas();
            // Each account is tested against the full account list; a single match stops the flow
            // with an alert and closes this screen.
            if (cuentasJaltatix.Any(c => CuentasHelper.EsCuentaConTuCasa(c.Iban, cuentasJaltatix)))
            {
                await _navigationService.ShowAlertDialogAsync(GetLocalizedText("YaTienesCuenta"), GetLocalizedText("YaTienesCuentaTitulo"), GetLocalizedSharedText("Ok"));
                await _navigationService.Close(this);
                return;
            }
            var datosContacto = await _usuarioManager.GetDatosContacto();
            // When the contact data, its extended data or the birth date is missing, the age check
            // is skipped and the user continues.
            if (datosContacto.DatosContacto != null && datosContacto.DatosContacto.DatosExtendidos != null)
            {
                if (datosContacto.DatosContacto.DatosExtendidos.FechaNacimiento.HasValue)
                {
                    // Calcular la diferencia en años
                    if (datosContacto.DatosContacto.DatosExtendidos.FechaNacimiento.Value > (DateTime.Now.Date.AddYears(-EdadMinima))
                        || datosContacto.DatosContacto.DatosExtendidos.FechaNacimiento.Value < (DateTime.Now.Date.AddYears(-EdadMaxima)))
                    {
                        await _navigationService.ShowAlertDialogAsync(GetLocalizedText("NoCumplesEdad"), GetLocalizedText("NoCumplesEdadTitulo"), GetLocalizedSharedText("Ok"));
                        await _navigationService.Close(this);
                        // The rejection page view is tracked only after the alert and the close
                        // have completed.
                        RechazoEdadInformacionFlat();
                        return;
                    }
                }
            }
            // Set on the shared analytics object just before it is passed to the next step.
            _flat.ProcessOrigin = "menu contratacion";

            var args = new ContratarCuentaConTuCasaNumeroTitularesViewModelArgs
            {
                Flat = _flat
            };
            await _navigationService.Navigate<ContratarCuentaConTuCasaNumeroTitularesViewModel, ContratarCuentaConTuCasaNumeroTitularesViewModelArgs>(args);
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
    public IMvxAsyncCommand<Uri> LeerDocumentoCommand => _leerDocumentoCommand ?? (_leerDocumentoCommand = new MvxAsyncCommand<Uri>(async (url) => await ExecuteLeerDocumentoCommand(url), (url) => CanExecuteLeerDocumentoCommand(url)));
    private IMvxAsyncCommand<Uri> _leerDocumentoCommand;
    private async Task ExecuteLeerDocumentoCommand(Uri url)
    {
        try
        {
            // A busy flag separate from IsBusy covers only the document load.
            IsBusyDocumento = true;
            // The last path segment becomes the file name. For a URL ending in /docs/contrato.pdf
            // that is contrato.pdf, saved as the current date in ddMMyyyy form, an underscore,
            // then that name.
            string nombreDoc = url.Segments[url.Segments.Count() - 1];

            await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(url.ToString(), DateTime.Now.ToString("ddMMyyyy") + "_" + nombreDoc, "");
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex, false);
        }
        finally
        {
            IsBusyDocumento = false;
        }
    }
    private bool CanExecuteLeerDocumentoCommand(Uri url)
    {
        // A null URL disables the command, which also keeps the execute method from reading
        // Segments on null.
        if (url != null)
            return true;
        return false;
    }
    public override Dictionary<string, string> GenerarDataLayer()
    {
        return null;
    }
    private void InicioWelcomeInformacionFlat()
    {
        TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                    .WithSubsections("cuentas",
                    "contratacion cuenta con tu casa",
                    "informacion sobre la cuenta", "", "", "")
                    .WithProductName("cuenta con tu casa")
                    .WithProductType("cuentas")
                    .WithProductCode("")
                    .WithTransactionID(_flat?.TransactionId)
                    .WithProcessStep("")
                    .WithProcessType("contratacion")
                    .WithProcessName("contratacion cuenta con tu casa")
                    .WithProcessStatus("")
                    .WithProcessOrigin("menu contratacion")
                    .Build());
    }

    /// <summary>
    /// Records the age rejection page, tagged with an error subsection and a content type for being
    /// outside the age range.
    /// </summary>
    private void RechazoEdadInformacionFlat()
    {
        TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                    .WithPageContentType("fuera de rango de edad")
                    .WithSubsections("cuentas",
                    "contratacion cuenta con tu casa", "error", "fuera de rango de edad", "", "")
                    .WithProductName("cuenta con tu casa")
                    .WithProductType("cuentas")
                    .WithProductCode("")
                    .WithTransactionID(_flat?.TransactionId)
                    .WithProcessType("contratacion")
                    .WithProcessName("contratacion cuenta con tu casa")
                    .WithProcessStatus("")
                    .WithProcessOrigin("menu contratacion")
                    .Build());
    }
}

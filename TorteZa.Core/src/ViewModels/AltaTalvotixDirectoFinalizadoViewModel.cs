/*
 * Shows the credentials and contract documents at the end of the direct sign-up flow, and offers
 * ways to keep them and leave. Initialize builds the web banking URL from a configuration
 * resource, derives the user code from the stored state's Dni and masks the two keys passed in the
 * navigation arguments. It then loads the documents and records the completed-step analytics.
 * Commands copy the credentials to the clipboard and save or share every document. Exiting, by the
 * button or by back navigation, writes an audit event, pops to root, logs out any open session and
 * opens the public home.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using MimeTypes;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels;

public class AltaTalvotixDirectoFinalizadoViewModel : BaseViewModel<AltaTalvotixDirectoFinalizadoViewModelArgs>
{
    private readonly IAltaTalvotixDirectoManager _altaTalvotixDirectoManager;
    private readonly IUserManager _userManager;

    private IMvxAsyncCommand _entrarCommand;
    private string _urlBanca = string.Empty;
    private string _Usuario = string.Empty;
    private string _claveAcceso = string.Empty;
    private string _claveFirma = string.Empty;
    /// <summary>
    /// Stays null until Initialize loads it; the download command is only enabled after that.
    /// </summary>
    private IEnumerable<DocumentoOnBoardingViewModel> _listadoDocumentos;
    private IMvxAsyncCommand _descargarTodosLosDocumentosCommand;
    private IMvxAsyncCommand _CopiarPortapapelesCommand;

    public AltaTalvotixDirectoFinalizadoViewModel()
    {
        _altaTalvotixDirectoManager = Mvx.IoCProvider.Resolve<IAltaTalvotixDirectoManager>();
        _userManager = Mvx.IoCProvider.Resolve<IUserManager>();
    }

    public override async Task Initialize()
    {
        await base.Initialize(); 

        try
        {
            // Any failure while loading goes to HandleTalvotixError with true as its second
            // argument, and the finally block always clears IsBusy.
            IsBusy = true;
            Title = GetLocalizedText("Title");
            //Obtenemos el recurso para la url de la banca web
            Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Configuracion.ObtenerRecursoResponse recurso = await Mvx.IoCProvider.Resolve<IConfiguracionManager>().ObtenerRecurso("BancaWeb.Url.Base");
            UrlBanca = string.Format(GetLocalizedText("UrlBanca"), recurso.Recurso);

            var estado = await _altaTalvotixDirectoManager.GetEstado();

            // If no state is stored, a null Dni is passed on to the manager.
            Usuario = _altaTalvotixDirectoManager.CalcularCodigoUsuario(estado?.Dni);
            // Only the masked forms are shown; the copy command reads the raw values from
            // InputParameter instead.
            ClaveAcceso = FormatPassword(InputParameter?.ClaveAcceso);
            ClaveFirma = FormatPassword(InputParameter?.ClaveFirma);

            ListadoDocumentos = await _altaTalvotixDirectoManager.DocumentosContratos();

            // Reached only when every earlier await succeeded, so a failed load records no
            // completed-step analytics.
            AltaIBDOperacionOKFlat();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex,true);
        }
        finally
        {
            IsBusy = false;
        }
    }

    public override Dictionary<string, string> GenerarDataLayer()
    {
        return null;
    }

    /// <summary>
    /// Keeps the last three characters and replaces the rest with asterisks, so "abcdef12" (length
    /// 8) gives five stars plus "f12", that is "*****f12".
    /// </summary>
    private string FormatPassword(string clave)
    {
        return new string('*', clave.Length - 3) + clave.Substring(clave.Length - 3);
    }

    public string UrlBanca
    {
        get => _urlBanca;
        set => SetProperty(ref _urlBanca, value);
    }

    public string Usuario
    {
        get => _Usuario;
        set => SetProperty(ref _Usuario, value);
    } 

    public string ClaveAcceso
    {
        get => _claveAcceso;
        private set => SetProperty(ref _claveAcceso, value);
    } 

    public string ClaveFirma
    {
        get => _claveFirma;
        private set => SetProperty(ref _claveFirma, value);
    }

    public IMvxAsyncCommand EntrarCommand
    {
        get
        {
            // Created on first access and cached, so bindings always get the same command
            // instance.
            _entrarCommand = _entrarCommand ?? new MvxAsyncCommand(async () => await ExecuteEntrarCommand());
            return _entrarCommand;
        }
    }

    private async Task ExecuteEntrarCommand()
    {
        try
        {
            // The audit event type depends on whether a logged-in session exists when the user
            // leaves.
            if (App.Usuario == null) {
                Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(EventoAuditoriaEnum.PA0_OB_VOLVER_DESDE_FINAL_SIN_LOGIN, string.Empty, "00000", string.Empty).LogExceptions();
            }
            else{
                Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEventoOnboarding(EventoAuditoriaEnum.IBD_OB_VOLVER_DESDE_FINAL, string.Empty, "00000", string.Empty).LogExceptions();
            }

            // The stack is popped to root first, so the onboarding screens are gone before logout
            // and the final navigation to the public home.
            await _navigationService.ChangePresentation(new MvxPopToRootPresentationHint(true));

            if (App.Usuario != null)
            {
                await _userManager.LogOut(completeLogout: true);
            }

            await _navigationService.Navigate<HomePublicV2ViewModel>();
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    /// <summary>
    /// Back navigation takes the same exit path as the Entrar button, so leaving always records the
    /// audit event and logs out.
    /// </summary>
    public async override Task OnBackNavigation()
    {
        await ExecuteEntrarCommand();
    }

    public IEnumerable<DocumentoOnBoardingViewModel> ListadoDocumentos
    {
        get => _listadoDocumentos;
        set
        {
            SetProperty(ref _listadoDocumentos, value);
            // Reading the command property creates it if needed, and this call makes bound buttons
            // re-check CanExecute once the documents arrive.
            DescargarTodosLosDocumentosCommand.RaiseCanExecuteChanged();
        }
    }

    public IMvxAsyncCommand DescargarTodosLosDocumentosCommand
    {
        get
        {
            _descargarTodosLosDocumentosCommand = _descargarTodosLosDocumentosCommand
                ?? new MvxAsyncCommand(async () => await ExecuteDescargarTodosLosDocumentosCommand(), CanExecuteDescargarTodosLosDocumentosCommand);
            return _descargarTodosLosDocumentosCommand;
        }
    }

    private async Task ExecuteDescargarTodosLosDocumentosCommand()
    {
        try
        {
            IsBusy = true;
            
            // On Android each document goes to media storage, with its MIME type looked up from
            // the extension in its file name, and an alert is then shown.
            if (App.IsAndroid())
            {
                var mediaStorageService = Mvx.IoCProvider.Resolve<IMediaStorageService>();
                
                // Move the file saving to background thread to avoid UI blocking
                await System.Threading.Tasks.Task.Run(async () =>
                {
                    foreach (var item in ListadoDocumentos)
                    {
                        await mediaStorageService.SaveDocumentAsync(
                            item.Documento,
                            MimeTypeMap.GetMimeType(item.Nombre),
                            item.Nombre
                        );
                    }
                });

                _navigationService.ShowAlertDialogAsync(
                        GetLocalizedSharedText("MensajeDescargaDocumentosPdf"),
                        GetLocalizedSharedText("TituloDescargaDocumentosPdf"),
                        "OK");
            }
            else 
            {
                // Run the entire file operation on background thread
                await System.Threading.Tasks.Task.Run(async () =>
                {
                    var paths = new List<string>();

                    // Each document is written to the cache directory under its own name, so a
                    // file with the same name there is overwritten.
                    foreach (var item in ListadoDocumentos)
                    {
                        var path = Path.Combine(Microsoft.Maui.Storage.FileSystem.CacheDirectory, item.Nombre);
                        File.WriteAllBytes(path, item.Documento);
                        paths.Add(path);
                    }

                    // Update UI on main thread
                    await InvokeOnMainThreadAsync(async () =>
                    {
                        var request = new Microsoft.Maui.ApplicationModel.DataTransfer.ShareMultipleFilesRequest
                        {
                            Title = GetLocalizedSharedText("TituloDescargaDocumentosPdf"),
                            Files = paths.Select(f => new Microsoft.Maui.ApplicationModel.DataTransfer.ShareFile(f)).ToList(),
                        };

                        await Microsoft.Maui.ApplicationModel.DataTransfer.Share.RequestAsync(request);
                    });
                });
            }   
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
    /// A non-null but empty list still enables the command; running it then saves or shares
    /// nothing.
    /// </summary>
    private bool CanExecuteDescargarTodosLosDocumentosCommand()
    {
        return ListadoDocumentos != null;
    }

    public IMvxAsyncCommand CopiarPortapapelesCommand
    {
        get
        {
            _CopiarPortapapelesCommand = _CopiarPortapapelesCommand
                ?? new MvxAsyncCommand(async () => await ExecuteCopiarPortapapelesCommand(), CanExecuteCopiarPortapapelesCommand);
            return _CopiarPortapapelesCommand;
        }
    }

    private async Task ExecuteCopiarPortapapelesCommand()
    {
        try
        {
            // Each block is a localized label, a newline, the value and a blank line; the last
            // value ends with a single newline.
            var interpolatedString = $"{GetLocalizedText("Usuario")}" +
                $"{Environment.NewLine}" +
                $"{Usuario}" +
                $"{Environment.NewLine}" +
                $"{Environment.NewLine}" +

                $"{GetLocalizedText("ClaveAcceso")}" +
                $"{Environment.NewLine}" +
                $"{InputParameter?.ClaveAcceso}" +
                $"{Environment.NewLine}" +
                $"{Environment.NewLine}" +

                $"{GetLocalizedText("ClaveFirma")}" +
                $"{Environment.NewLine}" +
                $"{InputParameter?.ClaveFirma}" +
                $"{Environment.NewLine}";

            await Microsoft.Maui.ApplicationModel.DataTransfer.Clipboard.SetTextAsync(interpolatedString);
        }
        catch (Exception ex)
        {
            await HandleTalvotixError(ex);
        }
    }

    /// <summary>
    /// Always enabled, since the text is built only from properties and arguments.
    /// </summary>
    private bool CanExecuteCopiarPortapapelesCommand()
    {
        return true;
    }

    /// <summary>
    /// Records analytics step 10 as completed, and event 13 carries the transaction id, or an empty
    /// string when Flat or its id is null.
    /// </summary>
    private void AltaIBDOperacionOKFlat()
    {
        TrackState(new TorteZa.Core.Services.AdobeAnalyticsService.DataLayerBuilder()
            .WithSubsections("talvotix directo", "alta", "10 operacion ok")
            .WithProcessType("talvotix directo")
            .WithProcessName("alta")
            .WithProductName("talvotix directo")
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithProcessStep("10")
            .WithProcessStatus("completado")
            .WithEvent(13, InputParameter?.Flat?.TransactionId ?? "")
            .Build());
    }
}

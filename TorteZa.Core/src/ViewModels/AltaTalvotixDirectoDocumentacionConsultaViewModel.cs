/*
 * Lists the contract documents for the talvotix directo signup and lets the user open one document
 * or get all of them. Initialize loads the list from IAltaTalvotixDirectoManager into
 * ListadoDocumentos. Setting that list re-evaluates DescargarTodosLosDocumentosCommand, which
 * stays disabled while the list is null. On Android, downloading saves each document through
 * IMediaStorageService and then shows an alert. On other platforms it writes the files to the
 * cache directory and opens one share request for all of them. ContinuarCommand runs the same
 * download and then closes this screen.
 */
using System.IO;
using MimeTypes;
using MvvmCross.Commands;
using Microsoft.Maui.Storage;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using TorteZa.Core.JaltatixManagers;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// ViewModelArgs para el ViewModel de Pantalla @*<AntesDePersonalizar>*@contratos preconsultados@*</AntesDePersonalizar>*@
/// </summary>
public class AltaTalvotixDirectoDocumentacionConsultaViewModelArgs : BaseViewModelArgs
{
}

/// <summary>
/// ViewModel para Pantalla @*<AntesDePersonalizar>*@contratos preconsultados@*</AntesDePersonalizar>*@
/// </summary>
public class AltaTalvotixDirectoDocumentacionConsultaViewModel : BaseReturnableWizardViewModel<AltaTalvotixDirectoDocumentacionConsultaViewModelArgs>
{
    #region Injected services
    /// <summary>
    /// These services are resolved in the constructor from the MvvmCross IoC container rather than
    /// injected as parameters.
    /// </summary>
    private readonly IAltaTalvotixDirectoManager _altaTalvotixDirectoManager;
    private readonly IDocumentManager _documentManager;
    private readonly IPlatformFileService _platformFileService;

    #endregion Injected services

    #region Private variables
    private IEnumerable<TorteZa.Core.ViewModels.DocumentoOnBoardingViewModel>? _listadoDocumentos;
    private IMvxAsyncCommand<DocumentoOnBoardingViewModel>? _seleccionarDocumentoCommand;
    private IMvxAsyncCommand? _continuarCommand;
    private IMvxAsyncCommand? _descargarTodosLosDocumentosCommand;
    #endregion Private variables

    /// <summary>
    /// Returns false, unlike the confirmation screen, which returns true.
    /// </summary>
    protected override bool IsNonReturnableCheckpoint => false;

    /// <summary>
    /// Constructor
    /// </summary>
    public AltaTalvotixDirectoDocumentacionConsultaViewModel()
    {
        _altaTalvotixDirectoManager = MvvmCross.Mvx.IoCProvider.Resolve<IAltaTalvotixDirectoManager>();
        _documentManager = MvvmCross.Mvx.IoCProvider.Resolve<IDocumentManager>();
        _platformFileService = MvvmCross.Mvx.IoCProvider.Resolve<IPlatformFileService>();
    }

    /// <summary>
    /// Se llama al terminar la inicialización, ideal para hacer la llamada de carga de datos.
    /// </summary>
    public async override Task Initialize()
    {
        await base.Initialize();

        try
        {
            IsBusy = true;

            Title = GetLocalizedText("Title");

            // A null result from the manager leaves the download command disabled.
            ListadoDocumentos = await _altaTalvotixDirectoManager.DocumentosContratos();
        }
        catch (Exception exception)
        {
            await HandleTalvotixError(exception, true);
        }
        finally { IsBusy = false; }
    }

    #region Data Properties
    public IEnumerable<TorteZa.Core.ViewModels.DocumentoOnBoardingViewModel>? ListadoDocumentos
    {
        get { return _listadoDocumentos; }
        set
        {
            SetProperty(
                ref _listadoDocumentos,
                value,
                "ListadoDocumentos");
            // Raised after SetProperty so that CanExecuteDescargarTodosLosDocumentosCommand sees
            // the new value. An empty list still enables the command.
            DescargarTodosLosDocumentosCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Command para el evento SeleccionarDocumentoCommand. Recibe como argumento documento
    /// </summary>
    public IMvxAsyncCommand<DocumentoOnBoardingViewModel> SeleccionarDocumentoCommand
    {
        get
        {
            // Caches the command on first access. The predicate disables it when the view passes a
            // null document.
            return _seleccionarDocumentoCommand = _seleccionarDocumentoCommand ?? new MvxAsyncCommand<DocumentoOnBoardingViewModel>(
                async (documento) =>
                {
                    await ExecuteSeleccionarDocumentoCommand(documento);
                },
                (documento) =>
                {
                    return CanExecuteSeleccionarDocumentoCommand(documento);
                });
        }
    }

    /// <summary>
    /// Método que ejecuta el comando SeleccionarDocumento
    /// </summary>
    private async Task ExecuteSeleccionarDocumentoCommand(DocumentoOnBoardingViewModel documento)
    {
        try
        {
            // The file name is the current local date, formatted as two-digit day, two-digit month
            // and four-digit year with no separators, then an underscore and then the document's
            // Nombre.
            await _documentManager.OpenPdf(documento.Documento, DateTime.Now.ToString("ddMMyyyy") + "_" + documento.Nombre, documento.Title);
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false);
        }
    }

    /// <summary>
    /// Comprueba si el comando SeleccionarDocumento puede ser ejecutado. Recibe como argumento documento
    /// </summary>
    private bool CanExecuteSeleccionarDocumentoCommand(DocumentoOnBoardingViewModel documento)
    {
        return documento != null;
    }

    /// <summary>
    /// Command para el evento ContinuarCommand.
    /// </summary>
    public IMvxAsyncCommand ContinuarCommand
    {
        get
        {
            return _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteContinuarCommand();
                },
                () =>
                {
                    return CanExecuteContinuarCommand();
                });
        }
    }

    /// <summary>
    /// Método que ejecuta el comando Continuar
    /// </summary>
    private async Task ExecuteContinuarCommand()
    {
        try
        {
            // The download method catches and handles its own exceptions, so Close is still
            // reached after a failed download. IsBusy has already been cleared by then.
            await DescargarTodosLosDocumentosCommand.ExecuteAsync(null);
            // Closing this screen returns to the screen that opened it, such as the confirmation
            // screen.
            await _navigationService.Close(this);
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false);
        }

    }

    /// <summary>
    /// Comprueba si el comando Continuar puede ser ejecutado.
    /// </summary>
    private bool CanExecuteContinuarCommand()
    {
        return true;
    }

    /// <summary>
    /// Command para el evento DescargarTodosLosDocumentosCommand.
    /// </summary>
    public IMvxAsyncCommand DescargarTodosLosDocumentosCommand
    {
        get
        {
            return _descargarTodosLosDocumentosCommand = _descargarTodosLosDocumentosCommand ?? new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteDescargarTodosLosDocumentosCommand();
                },
                () =>
                {
                    return CanExecuteDescargarTodosLosDocumentosCommand();
                });
        }
    }

    /// <summary>
    /// Método que ejecuta el comando DescargarTodosLosDocumentos
    /// </summary>
    private async Task ExecuteDescargarTodosLosDocumentosCommand()
    {
        try
        {
            // The inner catch handles the error, and the outer finally clears IsBusy on every
            // path, including errors raised inside HandleTalvotixError.
            try
            {
                // Inicia el loading
                IsBusy = true;

                if (App.IsAndroid())
                {
                    IMediaStorageService mediaStorageService = MvvmCross.Mvx.IoCProvider.Resolve<IMediaStorageService>();
                    // Task.Run moves the sequential saves off the calling thread. The documents
                    // are saved one at a time in list order.
                    await Task.Run(async () =>
                    {
                        foreach (var nuevoDocumento in ListadoDocumentos)
                        {
                            // The MIME type is looked up from the extension of Nombre, and Nombre
                            // is also used as the saved file name.
                            await mediaStorageService.SaveDocumentAsync(nuevoDocumento.Documento, MimeTypeMap.GetMimeType(nuevoDocumento.Nombre), nuevoDocumento.Nombre);
                        }
                    });

                    // The alert is not awaited, so IsBusy is cleared without waiting for the user
                    // to dismiss it. It is shown even when the list was empty.
                    _ = _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("MensajeDescargaDocumentosPdf"), GetLocalizedSharedText("TituloDescargaDocumentosPdf"), "OK");
                }
                else
                {
                    await Task.Run(async () =>
                    {
                        List<string> paths = new List<string>();
                        foreach (var nuevoDocumento in ListadoDocumentos)
                        {
                            // Files go into the app cache directory under their Nombre.
                            // File.WriteAllBytes overwrites an existing file, so two documents
                            // with the same name end up as one file listed twice in paths.
                            var fileName = Path.Combine(FileSystem.CacheDirectory, nuevoDocumento.Nombre);
                            File.WriteAllBytes(fileName, nuevoDocumento.Documento);
                            paths.Add(fileName);
                        }

                        // The share request is marshalled to the main thread and awaited inside
                        // Task.Run, so IsBusy stays set until the request task completes.
                        await InvokeOnMainThreadAsync(async () =>
                        {
                            await Microsoft.Maui.ApplicationModel.DataTransfer.Share.RequestAsync(new Microsoft.Maui.ApplicationModel.DataTransfer.ShareMultipleFilesRequest
                            {
                                Title = GetLocalizedSharedText("TituloDescargaDocumentosPdf"),
                                Files = paths.Select(f => new Microsoft.Maui.ApplicationModel.DataTransfer.ShareFile(f)).ToList()
                            });
                        });
                    });
                }
            }
            catch (Exception exception)
            {
                await HandleTalvotixError(exception, false);
            }
        }
        finally { IsBusy = false; }
    }

    /// <summary>
    /// Comprueba si el comando DescargarTodosLosDocumentos puede ser ejecutado.
    /// </summary>
    private bool CanExecuteDescargarTodosLosDocumentosCommand()
    {
        // Only null disables the download. A non-null empty list is allowed.
        return ListadoDocumentos != null;
    }
    #endregion Data Commands

}

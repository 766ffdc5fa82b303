/*
 * Drives the chat screen for a single manager conversation. It loads the conversation's messages,
 * groups them by day and keeps that list current from two real-time events: new messages and
 * file-analysis results. It also sends text with an optional attachment, edits, deletes and
 * restores the user's own messages, and downloads and opens documents. Initialize must run first:
 * it sets idConversacion, which every handler and server call uses, and it creates
 * PanelEnvioMensaje, which the attach, remove and send commands need before they can run.
 * ViewDestroy removes the event handlers when the view finishes. Adding a message rebuilds
 * Mensajes as a new list of day groups, while in-place changes only raise a change notice for
 * Mensajes.
 */
using System.Globalization;
using System.Linq;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using TorteZa.Core.Services.Jaltatix;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro.Conversaciones;
using MimeTypes;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Media;
using Microsoft.Maui.Storage;
using MvvmCross.Commands;
using Mobile.Platform.Media;
using Refit;
using File = System.IO.File;

namespace TorteZa.Core.ViewModels;

/// <summary>
/// View model whose dependencies all come from the MvvmCross IoC container. Its navigation argument
/// carries the conversation id, the active flag and the selected manager id.
/// </summary>
public class MiGestorConversacionesChatViewModel : BaseViewModel<MiGestorConversacionesChatViewModelArgs>
{
    private readonly IMiGestorManager _miGestorManager;
    private readonly IDocumentManager _documentManager;
    private readonly IMuroSignalRService _muroSignalRService;
    private readonly ILocalizationService _localizationService;
    private readonly IPlatformFileService _platformFileService;
    private readonly IFileService _fileService;
    private readonly IImageService _imageService;

    /// <summary>
    /// Set only in Initialize. Every server call uses it, and the event handlers compare its
    /// default ToString form (lowercase, with hyphens) against the ids that arrive, skipping events
    /// that belong to other conversations.
    /// </summary>
    private Guid idConversacion;
    
    /// <summary>
    /// Size limit of 10,000,000 bytes. Picked files must not exceed it, and photos use it as the
    /// compression target. Because the checks use "greater than", a file of exactly this size is
    /// accepted.
    /// </summary>
    private const long TAMANO_MAXIMO_FICHERO = 10000000;
    
    /// <summary>
    /// Resolves each service from the container when the object is built, so every service must be
    /// registered before this view model is created.
    /// </summary>
    public MiGestorConversacionesChatViewModel()
    {
        _miGestorManager = MvvmCross.Mvx.IoCProvider.Resolve<IMiGestorManager>();
        _documentManager = MvvmCross.Mvx.IoCProvider.Resolve<IDocumentManager>();
        _muroSignalRService = MvvmCross.Mvx.IoCProvider.Resolve<IMuroSignalRService>();
        _localizationService = MvvmCross.Mvx.IoCProvider.Resolve<ILocalizationService>();
        _platformFileService = MvvmCross.Mvx.IoCProvider.Resolve<IPlatformFileService>();
        _fileService = MvvmCross.Mvx.IoCProvider.Resolve<IFileService>();
        _imageService = MvvmCross.Mvx.IoCProvider.Resolve<IImageService>();
    }

    /// <summary>
    /// Loads and groups the conversation, marks it read, builds the input panel and then subscribes
    /// to live events. Any failure goes to HandleTalvotixError, and IsBusy is always cleared.
    /// </summary>
    public override async Task Initialize()
    {
        // The base initialization runs outside the try block, so an exception there is not passed
        // to the error handler below.
        await base.Initialize();
        
        try
        {
            IsBusy = true;

            // A provisional title. LoadMensajes replaces it with the conversation subject once the
            // detail arrives.
            Title = GetLocalizedText("Title");
            
            // The throw happens inside the try block, so a missing argument goes to the error
            // handler and IsBusy is still cleared.
            if (InputParameter is null)
            {
                throw new ArgumentNullException(nameof(InputParameter));
            }

            idConversacion = InputParameter.IdConversacion;
            
            // Must be set before LoadMensajes, which reads it to compute
            // InfoGestorNoDisponibleVisible, MuestraInput and the reactivation text.
            ConversacionActiva = InputParameter.ConversacionActiva;

            await LoadMensajes();

            // Runs only after the messages loaded successfully, so a failed load leaves the
            // conversation unread.
            await _miGestorManager.MarcarConversacionComoLeida(idConversacion);

            // The PanelEnvioMensaje setter raises CanExecuteChanged on the attach, send and remove
            // commands. Until the panel exists, each of their CanExecute checks returns false. The
            // panel receives the same lazily created command instances this class exposes.
            PanelEnvioMensaje = new MiGestorConversacionEditorMensajeNuevoViewModel
            {
                EnviarMensajeCommand = EnviarMensajeCommand,
                AdjuntarDocumento = AdjuntarArchivoCommand,
                EliminarDocumento = EliminarDocumentoAdjuntoCommand
            };

            // Subscribes only after the load succeeded, so an earlier failure leaves no handlers
            // attached. Removing them in ViewDestroy is still harmless, because removing a handler
            // that was never added does nothing.
            _muroSignalRService.OnReceiveMessage += OnNewMessageReceived;
            _muroSignalRService.OnResultAnalyzeFile += OnResultAnalyzeFile;
            
            // Records whether an active or archived conversation was opened. The audit task is
            // passed to LogExceptions instead of being awaited, so the screen does not wait for
            // it.
            MvvmCross.Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(this.ConversacionActiva ? EventoAuditoriaEnum.MuroEntrarEnUnaConversacionActiva : EventoAuditoriaEnum.MuroEntrarEnUnaConversacionArchivada).LogExceptions();
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Downloads the whole manager list and keeps the one whose Nif equals the given id. With no
    /// match, GestorConversacion becomes null, and manager messages then get a null avatar through
    /// GestorConversacion?.Foto. Errors are handled here, so LoadMensajes continues without the
    /// manager.
    /// </summary>
    private async Task GetInfoGestor(string idGestorSeleccionado)
    {
        try
        {
            var gestores = await _miGestorManager.ObtenerGestores();
            GestorConversacion = gestores.Gestores.FirstOrDefault(x => x.Nif == idGestorSeleccionado);
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e);
        }
    }

    /// <summary>
    /// Cleanup runs only when the view is really finishing. It detaches both real-time handlers and
    /// publishes MiGestorRefrescoConversacionesRequestedMessage so that subscribers can reload the
    /// conversation list.
    /// </summary>
    public override void ViewDestroy(bool viewFinishing = true)
    {
        if (viewFinishing)
        {
            _muroSignalRService.OnReceiveMessage -= OnNewMessageReceived;
            _muroSignalRService.OnResultAnalyzeFile -= OnResultAnalyzeFile;
            _messenger.Publish(new MiGestorRefrescoConversacionesRequestedMessage(this));
        }

        base.ViewDestroy(viewFinishing);
    }

    /// <summary>
    /// Raised with null arguments after each full rebuild of Mensajes, so the view can move to the
    /// newest message.
    /// </summary>
    public event EventHandler DragScrollToBottomRequested;

    /// <summary>
    /// Handles a message pushed in real time. It flattens the current groups into one list, appends
    /// the new item and regroups everything, so the new message lands in its day group and a new
    /// day gets its own group.
    /// </summary>
    private void OnNewMessageReceived(object? sender, MuroReceiveMessage msg)
    {
        // The comparison is an exact string match. An id sent in a different Guid format, such as
        // uppercase, does not match and the message is ignored.
        if (msg.idConversacion != idConversacion.ToString())
            return;

        var flatMessages = this.Mensajes
            .SelectMany(x => x)
            .ToList();

        flatMessages.Add(CrearNuevoMensajeRecibido(msg));

        CultureInfo currentCulture =
            new CultureInfo(_localizationService.GetCurrentCulture());

        // The group key is the day and month name in the app culture, with the first letter
        // capitalized. For example, a message from the fifth of March in es-ES gives "5 marzo",
        // which becomes "5 Marzo". The year is not part of the key, so the same day in different
        // years shares a group. GroupBy keeps groups in the order their first message appears. A
        // null FechaEnvio throws here.
        var groupedMessages = flatMessages.GroupBy(p => p.FechaEnvio.Value.ToString("d MMMM",
                currentCulture).CapitalizeFirst())
            .Select(newGroup => newGroup);

        var items = new List<ItemGroup<MiGestorConversacionMensajeChatItemViewModel>>();
        // The loop index becomes the group's number, so groups are numbered 0, 1, 2 in
        // first-appearance order.
        for (int i = 0; i < groupedMessages.Count(); i++)
        {
            var grouping = groupedMessages.ElementAt(i);
            // The group whose key matches the current local date, formatted the same way, is
            // labelled "Hoy" instead of the date. Every other group keeps its formatted key.
            if (grouping.Key == DateTime.Now.ToString("d MMMM", currentCulture).CapitalizeFirst())
            {
                items.Add(new ItemGroup<MiGestorConversacionMensajeChatItemViewModel>(i, "Hoy",
                    grouping.AsEnumerable()));
            }
            else
            {
                items.Add(new ItemGroup<MiGestorConversacionMensajeChatItemViewModel>(i, grouping.Key,
                    grouping.AsEnumerable()));
            }
        }

        // Assigning a new list raises the property change, so the view receives a whole new
        // grouped collection.
        this.Mensajes = items.ToList();
        DragScrollToBottomRequested?.Invoke(this, null);
    }

    /// <summary>
    /// Applies the server's verdict on an uploaded file to the matching message already in the
    /// list. Only TipoMensaje changes; the groups are not rebuilt.
    /// </summary>
    private void OnResultAnalyzeFile(object? sender, MensajePostAnalisis msg)
    {
        if (msg.IdConversacion != idConversacion.ToString())
            return;

        var flatMessages = this.Mensajes
            .SelectMany(x => x);

        // Looks up the message by the string form of its Id. If no message matches, for example
        // one not yet in the list, nothing happens.
        var mensaje = flatMessages.FirstOrDefault(m => m.Id.ToString() == msg.IdMensaje);

        if (mensaje is not null)
        {
            // Uses the same Estado mapping as CrearNuevoMensaje: 0 is deleted, 1 is ready to
            // download, 2 is validating and 3 is an error. Any other value shows the item as plain
            // text.
            switch (msg.Estado)
            {
                case 0:
                    mensaje.TipoMensaje = MiGestorConversacionTipoMensaje.DOCUMENTO_ELIMINADO;
                    break;
                case 1:
                    mensaje.TipoMensaje = MiGestorConversacionTipoMensaje.DOCUMENTO_DESCARGAR;
                    break;
                case 2:
                    mensaje.TipoMensaje = MiGestorConversacionTipoMensaje.DOCUMENTO_VALIDANDO;
                    break;
                case 3:
                    mensaje.TipoMensaje = MiGestorConversacionTipoMensaje.DOCUMENTO_ERROR;
                    break;
                default:
                    mensaje.TipoMensaje = MiGestorConversacionTipoMensaje.TEXTO;
                    break;
            }

            // The list instance is unchanged, so the notice is raised by name to make the view
            // redraw the mutated item.
            this.RaisePropertyChanged("Mensajes");
        }
    }

    /// <summary>
    /// Fetches the conversation detail and derives everything the screen shows from it: the title,
    /// the owner flag, the manager, the input visibility, the topic name and the grouped messages.
    /// </summary>
    private async Task LoadMensajes()
    {
        var respuestaMensajes = await _miGestorManager.ObtenerMensajesConversacion(idConversacion);

        var detalleConversacion = respuestaMensajes;

        // Only the conversation's creator may edit the subject. This compares the creator id with
        // the current user's NICI as a string.
        PuedeEditarAsunto = detalleConversacion.IdCreador == App.Usuario.NICI.ToString();
        // Title gets the subject, while the Asunto property gets NombreTitular. Asunto is later
        // sent as an argument to EnviarMensaje.
        Title = detalleConversacion.Asunto;
        Asunto = detalleConversacion.NombreTitular;
        
        await _miGestorManager.ObtenerEstadoGestor(detalleConversacion.IdGestor);
        // Must finish before the messages are mapped below, because CrearNuevoMensaje reads
        // GestorConversacion for avatars. Trailing whitespace is removed from the id before it is
        // matched against Nif.
        await GetInfoGestor(detalleConversacion.IdGestor.TrimEnd());

        // True only when the conversation is archived and its manager differs from the selected
        // one. For example, archived with another manager gives true, archived with the same
        // manager gives false, and an active conversation always gives false.
        InfoGestorNoDisponibleVisible = detalleConversacion.IdGestor != InputParameter?.IdGestorSeleccionado &&
                                        !ConversacionActiva;
        // Equals InfoGestorNoDisponibleVisible, because that flag already requires an archived
        // conversation.
        MuestraInput = InfoGestorNoDisponibleVisible && !ConversacionActiva;
        // Chooses the banner text for an archived conversation: a "cannot reactivate" text when
        // the manager changed, a "reactivate" text when it did not, and null for an active
        // conversation.
        if (InfoGestorNoDisponibleVisible && !ConversacionActiva)
            ReactivacionConversacionMensaje = this.GetLocalizedText("InfoNoReactivarConversacion");
        else if (!InfoGestorNoDisponibleVisible && !ConversacionActiva)
            ReactivacionConversacionMensaje = this.GetLocalizedText("InfoReactivarConversacion");
        else
            ReactivacionConversacionMensaje = null;

        // Maps the topic code to a display name. When no name is found, the raw Tema from the
        // detail is shown instead.
        var tema = _miGestorManager.Temas().FirstOrDefault(x => x.Key == detalleConversacion.Tema);

        if (tema.Value is not null)
        {
            Tema = tema.Value;
        }
        else
        {
            Tema = detalleConversacion.Tema;
        }

        var flatMessages = new List<MiGestorConversacionMensajeChatItemViewModel>();

        // Messages are mapped in the order the server returns them, and that order carries into
        // the groups and their contents.
        foreach (var mensaje in detalleConversacion.Mensajes)
        {
            flatMessages.Add(CrearNuevoMensaje(mensaje));
        }

        CultureInfo currentCulture =
            new CultureInfo(_localizationService.GetCurrentCulture());

        var groupedMessages = flatMessages.GroupBy(p => p.FechaEnvio.Value.ToString("d MMMM",
                currentCulture).CapitalizeFirst())
            .Select(newGroup => newGroup);

        var items = new List<ItemGroup<MiGestorConversacionMensajeChatItemViewModel>>();
        // Same grouping as in OnNewMessageReceived: index-numbered day groups, with today's group
        // labelled "Hoy".
        for (int i = 0; i < groupedMessages.Count(); i++)
        {
            var grouping = groupedMessages.ElementAt(i);
            if (grouping.Key == DateTime.Now.ToString("d MMMM", currentCulture).CapitalizeFirst())
            {
                items.Add(new ItemGroup<MiGestorConversacionMensajeChatItemViewModel>(i, "Hoy",
                    grouping.AsEnumerable()));
            }
            else
            {
                items.Add(new ItemGroup<MiGestorConversacionMensajeChatItemViewModel>(i, grouping.Key,
                    grouping.AsEnumerable()));
            }
        }

        this.Mensajes = items.ToList();
        DragScrollToBottomRequested?.Invoke(this, null);
    }

    /// <summary>
    /// Backing store for the day groups. It is replaced by a new list whenever a message is added,
    /// and mutated in place for edits, deletions and analysis results.
    /// </summary>
    private IList<ItemGroup<MiGestorConversacionMensajeChatItemViewModel>> _mensajes;

    /// <summary>
    /// Holds the detail's NombreTitular and is passed as the subject argument when sending a
    /// message.
    /// </summary>
    public string Asunto
    {
        get => _asunto;
        set => SetProperty(ref _asunto, value);
    }

    /// <summary>
    /// Topic display name. It is sent with each new message and passed to the subject-editing
    /// screen.
    /// </summary>
    public string Tema
    {
        get => _tema;
        set => SetProperty(ref _tema, value);
    }

    public IList<ItemGroup<MiGestorConversacionMensajeChatItemViewModel>> Mensajes
    {
        get => _mensajes;
        set => SetProperty(ref _mensajes, value);
    }

    private MiGestorConversacionEditorMensajeNuevoViewModel _panelEnvioMensaje;

    /// <summary>
    /// Each command's enable state depends on the panel, so all three are re-evaluated whenever the
    /// panel is replaced.
    /// </summary>
    public MiGestorConversacionEditorMensajeNuevoViewModel PanelEnvioMensaje
    {
        get => _panelEnvioMensaje;
        set
        {
            SetProperty(ref _panelEnvioMensaje, value);
            EliminarDocumentoAdjuntoCommand.RaiseCanExecuteChanged();
            EnviarMensajeCommand.RaiseCanExecuteChanged();
            AdjuntarArchivoCommand.RaiseCanExecuteChanged();
        }
    }

    /// <summary>
    /// Start as empty strings rather than null, so bindings show nothing until LoadMensajes fills
    /// them.
    /// </summary>
    private string _tema = string.Empty;
    private string _asunto = string.Empty;

    private bool _puedeEditarAsunto;

    /// <summary>
    /// Set in LoadMensajes from the creator check. It tells the view whether the subject can be
    /// edited.
    /// </summary>
    public bool PuedeEditarAsunto
    {
        get => _puedeEditarAsunto;
        set => SetProperty(ref _puedeEditarAsunto, value);
    }

    private IMvxAsyncCommand _editarAsuntoCommand;

    public IMvxAsyncCommand EditarAsuntoCommand
    {
        get
        {
            // Created on first access and reused afterwards, so every binding shares the same
            // command instance.
            return _editarAsuntoCommand ?? (_editarAsuntoCommand = new MvxAsyncCommand(async () =>
            {
                await ExecuteEditarAsuntoCommand();
            }));
        }
    }

    /// <summary>
    /// Opens the subject editor with the conversation id, active flag and topic, and waits for the
    /// string it returns. A null or empty result means nothing changed. Any other result becomes
    /// the new Title. Errors go to the error handler with false as its second argument.
    /// </summary>
    private async Task ExecuteEditarAsuntoCommand()
    {
        try
        {
            var inputViewModel = new MiGestorConversacionesEditarAsuntoViewModelArgs()
            {
                IdConversacion = idConversacion,
                ConversacionActiva = ConversacionActiva,
                Tema = Tema
            };
            var result = await _navigationService
                .Navigate<MiGestorConversacionesEditarAsuntoViewModel, MiGestorConversacionesEditarAsuntoViewModelArgs,
                    string>(inputViewModel);

            if (string.IsNullOrEmpty(result))
            {
                return;
            }

            this.Title = result;
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false);
        }
    }

    private IMvxAsyncCommand _adjuntarArchivoCommand;

    public IMvxAsyncCommand AdjuntarArchivoCommand
    {
        get
        {
            // Its enable state comes from CanExecuteAdjuntarArchivoCommand and is refreshed by the
            // PanelEnvioMensaje and InfoGestorNoDisponibleVisible setters.
            return _adjuntarArchivoCommand ?? (_adjuntarArchivoCommand = new MvxAsyncCommand(async () =>
            {
                await ExecuteAdjuntarArchivoCommand();
            }, CanExecuteAdjuntarArchivoCommand));
        }
    }

    /// <summary>
    /// Asks where to take an attachment from (files, gallery or camera), reads it into memory,
    /// checks that it is not empty and not over the size limit, then stores its bytes, name, size
    /// text and extension in the panel. The inner catch writes any failure to the console, so
    /// errors while picking do not reach the outer error handler.
    /// </summary>
    private async Task ExecuteAdjuntarArchivoCommand()
    {
        try
        {
            try
            {
                // elegir foto o archivo
                var opciones = new List<string>();
                // The localized labels act as option identifiers: the chosen text is compared
                // against them, with the files option checked first, then gallery, then camera.
                string opcionHacerFoto = GetLocalizedText("AdjuntoDesdeCamara");
                string opcionGaleria = GetLocalizedText("AdjuntoDesdeGaleria");
                string opcionArchivos = GetLocalizedText("AdjuntoDesdeArchivos");

                // Camera and gallery are offered only when capture is supported. The files option
                // is always present.
                if (MediaPicker.IsCaptureSupported)
                {
                    opciones.Add(opcionHacerFoto);
                    opciones.Add(opcionGaleria);   
                }
                opciones.Add(opcionArchivos);

                var queryResult = await _navigationService.ShowActionSheetDialogAsync(this.GetLocalizedText("AdjuntoDesdeTitulo"), this.GetLocalizedSharedText("Cancelar"),
                    opciones, ConfirmationButtonStyle.Blanco);

                // A null or empty answer means the action sheet was cancelled, so nothing changes.
                if (string.IsNullOrEmpty(queryResult))
                {
                    return;
                }

                // Busy is set only after a choice is made, so the spinner never covers the action
                // sheet.
                IsBusy = true;


                if (queryResult.Equals(opcionArchivos))
                {
                    // Converts the allowed file extensions to MIME types so the platform picker
                    // can filter by them.
                    var filesType = _miGestorManager.ExtensionFicheros().Select(x => MimeTypeMap.GetMimeType(x)).ToArray();
                    var fileData = await _platformFileService.PickFile(filesType);

                    if (fileData == null)
                        return;

                    // The using declarations dispose both streams when this branch ends, including
                    // its early returns.
                    using var stream = await fileData.OpenReadAsync();
                    
                    using var ms = new MemoryStream();
                    // The whole file is copied into memory before the checks, so its size is known
                    // exactly from the array length.
                    stream.CopyTo(ms);
                    var array = ms.ToArray();

                    // Comprobar si el fichero está vacío
                    if (!array.Any())
                    {
                        await _navigationService.ShowAlertDialogAsync(GetLocalizedText("FicheroVacioDescripcion"), GetLocalizedText("FicheroVacioTitulo"), GetLocalizedSharedText("Ok"));
                        return;
                    }

                    // Rejects only arrays longer than 10,000,000 bytes.
                    if (array.Length > TAMANO_MAXIMO_FICHERO)
                    {
                        // Impide que la alerta salga antes de cerrar el sheet y da error.
                        await Task.Delay(500);
                        await _navigationService.ShowAlertDialogAsync(GetLocalizedText("TamanoMaximoFicheroExcedidoDescripcion"), GetLocalizedText("TamanoMaximoFicheroExcedidoTitulo"), GetLocalizedSharedText("Ok"));
                        return;
                    }

                    // A non-null DocumentoAdjunto is what disables the attach command and enables
                    // the remove command.
                    PanelEnvioMensaje.DocumentoAdjunto = array;

                    PanelEnvioMensaje.NombreDocumento = fileData.FileName;

                    // The manager turns the byte count into the size text shown with the
                    // attachment and sent with the message.
                    PanelEnvioMensaje.TamanoDocumento = _miGestorManager.CalcularTamanoDocumento(array);

                    // Takes the text after the last dot, so "informe.v2.pdf" gives "pdf".
                    PanelEnvioMensaje.ExtensionDocumento = this.CalcularExtensionFichero(fileData.FileName);
                    
                    stream.Close();
                    stream.Dispose();
                    ms.Close();

                    return;
                }

                // Default photo name: "Foto", then the local time as fourteen digits (year, month,
                // day, hour, minute, second), then ".jpg".
                var fotoNombre = "Foto" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg";
                if (queryResult.Equals(opcionGaleria))
                {
                    var fileData = await MvvmCross.Mvx.IoCProvider.Resolve<IMediaStorageService>().PickPhoto();
                    if (fileData == null)
                        return;

                    try
                    {
                        // A gallery photo keeps its base name but gets a ".jpg" extension and is
                        // moved within its folder. If the move throws, fileData still points at
                        // the original file while fotoNombre already holds the new name.
                        fotoNombre = Path.GetFileNameWithoutExtension(fileData.FullPath) + ".jpg";
                        var newPath = Path.GetDirectoryName(fileData.FullPath) + "/" + fotoNombre;
                        File.Move(fileData.FullPath, newPath);
                        // Rebuilds the file result for the moved path, keeping the original
                        // content type.
                        fileData = new FileResult(newPath, fileData.ContentType);
                    }
                    catch (Exception)
                    {
                    }

                    // The orientation correction runs only on Android, before the bytes are read.
                    if (App.IsAndroid())
                    {
                        await MvvmCross.Mvx.IoCProvider.Resolve<Mobile.Platform.Media.IMediaFileExtensions>()
                            .FixOrientationAsync(fileData);
                    }

                    var stream = await fileData.OpenReadAsync();

                    // Compresses the image toward the byte limit. The result is still checked
                    // against the limit below, since compression may not get under it.
                    var array = _imageService.CompressImage(stream.ToArray(), TAMANO_MAXIMO_FICHERO);

                    // Comprobar si el fichero está vacío
                    if (!array.Any())
                    {
                        await _navigationService.ShowAlertDialogAsync(GetLocalizedText("FicheroVacioDescripcion"), GetLocalizedText("FicheroVacioTitulo"), GetLocalizedSharedText("Ok"));
                        return;
                    }

                    if (array.Length > TAMANO_MAXIMO_FICHERO)
                    {
                        // Impide que la alerta salga antes de cerrar el sheet y da error.
                        await Task.Delay(500);
                        await _navigationService.ShowAlertDialogAsync(GetLocalizedText("TamanoMaximoFicheroExcedidoDescripcion"), GetLocalizedText("TamanoMaximoFicheroExcedidoTitulo"), GetLocalizedSharedText("Ok"));
                        stream.Close();
                        stream.Dispose();
                        return;
                    }

                    PanelEnvioMensaje.DocumentoAdjunto = array;

                    PanelEnvioMensaje.NombreDocumento = fotoNombre;

                    PanelEnvioMensaje.TamanoDocumento = _miGestorManager.CalcularTamanoDocumento(array);

                    PanelEnvioMensaje.ExtensionDocumento = this.CalcularExtensionFichero(fotoNombre);
                    stream.Close();
                    stream.Dispose();
                    return;
                }

                if (queryResult.Equals(opcionHacerFoto))
                {
                    // Checks camera permission and asks for it only if it is not already granted.
                    // If it is still not granted, the command returns without a message.
                    var status = await Permissions.CheckStatusAsync<Permissions.Camera>();

                    if (status != PermissionStatus.Granted)
                    {
                        status = await Permissions.RequestAsync<Permissions.Camera>();
                    }

                    if (status != PermissionStatus.Granted)
                    {
                        return;
                    }

                    // A null result means the user closed the camera without taking a photo.
                    var foto = await MediaPicker.CapturePhotoAsync(new MediaPickerOptions());
                    if (foto == null)
                        return;

                    try
                    {
                        // Moves the captured photo to the timestamped name. If the move fails, the
                        // name falls back to the original file's base name with ".jpg", and foto
                        // keeps its original path.
                        var newPath = Path.GetDirectoryName(foto.FullPath) + "/" + fotoNombre;
                        File.Move(foto.FullPath, newPath);
           
                        foto = new FileResult(newPath, foto.ContentType);
                    }
                    catch (Exception)
                    {
                        fotoNombre = Path.GetFileNameWithoutExtension(foto.FullPath) + ".jpg";
                    }
                    
                    // Same Android orientation step as the gallery branch, applied to the captured
                    // file.
                    if (App.IsAndroid())
                    {
                        await MvvmCross.Mvx.IoCProvider.Resolve<Mobile.Platform.Media.IMediaFileExtensions>()
                            .FixOrientationAsync(foto);
                    }

                    
                    var stream = await foto.OpenReadAsync();
                    var array = _imageService.CompressImage(stream.ToArray(), TAMANO_MAXIMO_FICHERO);
                    
                    // Comprobar si el fichero está vacío
                    if (!array.Any())
                    {
                        await _navigationService.ShowAlertDialogAsync(GetLocalizedText("FicheroVacioDescripcion"), GetLocalizedText("FicheroVacioTitulo"), GetLocalizedSharedText("Ok"));
                        return;
                    }

                    if (array.Length > TAMANO_MAXIMO_FICHERO)
                    {
                        // Impide que la alerta salga antes de cerrar el sheet y da error.
                        await Task.Delay(500);
                        await _navigationService.ShowAlertDialogAsync(GetLocalizedText("TamanoMaximoFicheroExcedidoDescripcion"), GetLocalizedText("TamanoMaximoFicheroExcedidoTitulo"), GetLocalizedSharedText("Ok"));
                        stream.Close();
                        stream.Dispose();
                        return;
                    }

                    PanelEnvioMensaje.DocumentoAdjunto = array;

                    PanelEnvioMensaje.NombreDocumento = fotoNombre;

                    PanelEnvioMensaje.TamanoDocumento = _miGestorManager.CalcularTamanoDocumento(array);

                    PanelEnvioMensaje.ExtensionDocumento = this.CalcularExtensionFichero(fotoNombre);
                    
                    stream.Close();
                    stream.Dispose();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Exception choosing file: " + ex.ToString());
             }
            finally
            {
                IsBusy = false;
            }
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Allows one attachment per message. Attaching is disabled when there is no panel, when a
    /// document is already attached, or when the manager-unavailable banner is shown.
    /// </summary>
    private bool CanExecuteAdjuntarArchivoCommand()
    {
        if (PanelEnvioMensaje is null)
        {
            return false;
        }

        return PanelEnvioMensaje.DocumentoAdjunto == null && !InfoGestorNoDisponibleVisible;
    }

    private IMvxCommand _eliminarDocumentoAdjuntoCommand;

    public IMvxCommand EliminarDocumentoAdjuntoCommand
    {
        get
        {
            return _eliminarDocumentoAdjuntoCommand ?? (_eliminarDocumentoAdjuntoCommand = new MvxCommand(() =>
            {
                ExecuteEliminarDocumentoAdjuntoCommand();
            }, CanExecuteEliminarDocumentoAdjuntoCommand));
        }
    }

    /// <summary>
    /// Clears the bytes, name and size, so the attach command's check passes again.
    /// </summary>
    private void ExecuteEliminarDocumentoAdjuntoCommand()
    {
        PanelEnvioMensaje.DocumentoAdjunto = null;
        PanelEnvioMensaje.NombreDocumento = null;
        PanelEnvioMensaje.TamanoDocumento = null;
    }

    /// <summary>
    /// Removing is possible only while the panel holds document bytes.
    /// </summary>
    private bool CanExecuteEliminarDocumentoAdjuntoCommand()
    {
        if (PanelEnvioMensaje is null)
        {
            return false;
        }

        return PanelEnvioMensaje.DocumentoAdjunto != null;
    }

    private IMvxAsyncCommand _enviarMensajeCommand;

    public IMvxAsyncCommand EnviarMensajeCommand
    {
        get
        {
            return _enviarMensajeCommand ?? (_enviarMensajeCommand = new MvxAsyncCommand(async () =>
            {
                await ExecuteEnviarMensajeCommand();
            }, CanExecuteEnviarMensajeCommand));
        }
    }

    /// <summary>
    /// Sends the panel content, then appends a locally built message instead of reloading the
    /// conversation. The panel is cleared only after a successful send. If the call throws, the
    /// typed text and attachment stay in the panel so the user can retry.
    /// </summary>
    private async Task ExecuteEnviarMensajeCommand()
    {
        try
        {
            var tieneAdjunto = PanelEnvioMensaje.DocumentoAdjunto is not null;

            if (tieneAdjunto)
            {
                // The upload spinner shows only when a document is attached. The finally block
                // clears it in every case.
                PanelEnvioMensaje.IsBusySubiendoDocumento = true;
            }

            // The values are copied before sending, because LimpiarCampos clears the panel before
            // they are needed for the local message.
            string mensajeTextoEnviado = PanelEnvioMensaje.Texto;
            string nombreDocEnviado = PanelEnvioMensaje.NombreDocumento;
            string tamanoDocEnviado = PanelEnvioMensaje.TamanoDocumento;

            var resultSendMessageBuena = await _miGestorManager.EnviarMensaje(idConversacion,
                ConversacionActiva, Asunto, Tema, PanelEnvioMensaje.Texto, PanelEnvioMensaje.DocumentoAdjunto,
                PanelEnvioMensaje.NombreDocumento, PanelEnvioMensaje.TamanoDocumento);

            var flatMessages = this.Mensajes
                .SelectMany(x => x)
                .ToList();

            // The server response provides the new message id and any document id.
            flatMessages.Add(CrearNuevoMensajeEnviado(mensajeTextoEnviado, resultSendMessageBuena,
                nombreDocEnviado, tamanoDocEnviado));

            CultureInfo currentCulture =
                new CultureInfo(_localizationService.GetCurrentCulture());

            var groupedMessages = flatMessages.GroupBy(p => p.FechaEnvio.Value.ToString("d MMMM",
                    currentCulture).CapitalizeFirst())
                .Select(newGroup => newGroup);

            var items = new List<ItemGroup<MiGestorConversacionMensajeChatItemViewModel>>();
            // Same day grouping as in LoadMensajes, so the sent message joins the "Hoy" group.
            for (int i = 0; i < groupedMessages.Count(); i++)
            {
                var grouping = groupedMessages.ElementAt(i);
                if (grouping.Key == DateTime.Now.ToString("d MMMM", currentCulture).CapitalizeFirst())
                {
                    items.Add(new ItemGroup<MiGestorConversacionMensajeChatItemViewModel>(i, "Hoy",
                        grouping.AsEnumerable()));
                }
                else
                {
                    items.Add(new ItemGroup<MiGestorConversacionMensajeChatItemViewModel>(i, grouping.Key,
                        grouping.AsEnumerable()));
                }
            }


            this.Mensajes = items.ToList();

            // The panel is cleared only after the list is rebuilt.
            this.PanelEnvioMensaje.LimpiarCampos();
            DragScrollToBottomRequested?.Invoke(this, null);

            // Sending in an archived conversation reactivates it: the navigation argument's flag
            // is set, the reactivation text is cleared and the conversation list is asked to
            // refresh.
            if (!InputParameter.ConversacionActiva)
            {
                InputParameter.ConversacionActiva = true;
                ReactivacionConversacionMensaje = string.Empty;
                _messenger.Publish(new MiGestorRefrescoConversacionesRequestedMessage(this));
            }
            
            // Audits the send, with separate events for messages with and without a document.
            MvvmCross.Mvx.IoCProvider.Resolve<IEventoManager>().RegistrarEvento(tieneAdjunto ? EventoAuditoriaEnum.MuroCrearMensajeConDocumento : EventoAuditoriaEnum.MuroCrearMensajeSinDocumento).LogExceptions();
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false);
        }
        finally
        {
            PanelEnvioMensaje.IsBusySubiendoDocumento = false;
        }
    }

    /// <summary>
    /// Because &amp;&amp; binds tighter than ||, sending is enabled when there is text, or when a
    /// document is attached and the manager-unavailable banner is hidden. For example, text with
    /// the banner shown gives true, and an attachment with no text and the banner shown gives
    /// false.
    /// </summary>
    private bool CanExecuteEnviarMensajeCommand()
    {
        if (PanelEnvioMensaje is null)
        {
            return false;
        }

        return !string.IsNullOrEmpty(PanelEnvioMensaje?.Texto) || PanelEnvioMensaje.DocumentoAdjunto != null && !InfoGestorNoDisponibleVisible;
    }

    private IMvxAsyncCommand<MiGestorConversacionMensajeChatItemViewModel> _seleccionarMensajeCommand;

    public IMvxAsyncCommand<MiGestorConversacionMensajeChatItemViewModel> SeleccionarMensajeCommand
    {
        get
        {
            return _seleccionarMensajeCommand ?? (_seleccionarMensajeCommand = new
                MvxAsyncCommand<MiGestorConversacionMensajeChatItemViewModel>(async (opcion) =>
                {
                    await ExecuteSeleccionarMensajeCommand(opcion);
                }, (opcion) => CanExecuteSeleccionarDocumentoCommand(opcion)));
        }
    }

    /// <summary>
    /// Acts only on messages that carry a document id. DOCUMENTO_DESCARGAR downloads and saves the
    /// file, switches the message to DOCUMENTO_ABRIR and opens it. DOCUMENTO_ABRIR reopens the
    /// saved path without downloading again. Any other type does nothing.
    /// </summary>
    private async Task ExecuteSeleccionarMensajeCommand(MiGestorConversacionMensajeChatItemViewModel opcion)
    {
        try
        {
            if (!opcion.Documento.HasValue)
                return;

            if (opcion.TipoMensaje == MiGestorConversacionTipoMensaje.DOCUMENTO_DESCARGAR)
            {
                opcion.IsBusyDescargando = true;
                var documento = await _miGestorManager.DescargarDocumento(opcion.Documento.Value);
                // The document arrives as Base64 text. Invalid Base64 throws here and goes to the
                // error handler. The file is saved under a timestamped name so repeated downloads
                // do not collide.
                var archivoGuardado = _fileService.SaveDocument(Convert.FromBase64String(documento.Data),
                    CalcularNombreFicheroUnico(documento.Nombre));
                // The saved path is kept on the item for later taps.
                opcion.DocumentoPath = archivoGuardado;
                opcion.TipoMensaje = MiGestorConversacionTipoMensaje.DOCUMENTO_ABRIR;

                await AbrirArchivo(opcion);

                return;
            }

            if (opcion.TipoMensaje == MiGestorConversacionTipoMensaje.DOCUMENTO_ABRIR)
            {
                await AbrirArchivo(opcion);
            }
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false);
        }
        finally
        {
            // Runs on every path, so the spinner also clears when nothing was downloaded.
            opcion.IsBusyDescargando = false;
        }
    }
    
    private bool CanExecuteSeleccionarDocumentoCommand(MiGestorConversacionMensajeChatItemViewModel opcion)
    {
        return opcion is not null;
    }

    /// <summary>
    /// Opens a saved document. An extension of exactly "pdf", which is case-sensitive, opens the
    /// in-app PDF screen with the local path as Url. Any other extension, including "PDF", goes to
    /// the system launcher.
    /// </summary>
    private async Task AbrirArchivo(MiGestorConversacionMensajeChatItemViewModel opcion)
    {
        if (opcion.ExtensionDocumento == "pdf")
        {
            var parametros = new EmbedPdfWebViewModelArgs
            {
                Title = opcion.NombreDocumento,
                Url = opcion.DocumentoPath
            };

            await _navigationService
                .Navigate<EmbedPdfWebViewModel, EmbedPdfWebViewModelArgs>(parametros);
        }
        else
        {
            await Launcher.OpenAsync(new OpenFileRequest
            {
                File = new ReadOnlyFile(opcion.DocumentoPath),
                Title = opcion.NombreDocumento
            });
        }
    }

    /// <summary>
    /// Backing field for the expandable options menu.
    /// </summary>
    private bool _menuExapanded;

    public bool MenuExpanded
    {
        get => _menuExapanded;
        set => SetProperty(ref _menuExapanded, value);
    }

    private IMvxAsyncCommand _mostrarMenuCommand;

    public IMvxAsyncCommand MostrarMenuCommand
    {
        get
        {
            return _mostrarMenuCommand ?? (_mostrarMenuCommand = new MvxAsyncCommand(async () =>
            {
                await ExecuteMostrarMenuCommand();
            }));
        }
    }

    /// <summary>
    /// Toggles the options menu.
    /// </summary>
    private async Task ExecuteMostrarMenuCommand()
    {
        try
        {
            MenuExpanded = !MenuExpanded;
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false);
        }
    }

    private IMvxAsyncCommand _irADocumentosCommand;

    public IMvxAsyncCommand IrADocumentosCommand
    {
        get
        {
            return _irADocumentosCommand ?? (_irADocumentosCommand = new MvxAsyncCommand(async () =>
            {
                await ExecuteIrADocumentosCommand();
            }));
        }
    }

    /// <summary>
    /// Collapses the menu and opens the attachments screen for this conversation.
    /// </summary>
    private async Task ExecuteIrADocumentosCommand()
    {
        try
        {
            MenuExpanded = false;
            var parametros = new MiGestorConversacionesAdjuntosViewModelArgs
            {
                IdConversacion = idConversacion
            };
            await _navigationService
                .Navigate<MiGestorConversacionesAdjuntosViewModel, MiGestorConversacionesAdjuntosViewModelArgs>(
                    parametros);
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false);
        }
    }

    private IMvxCommand<MiGestorConversacionMensajeChatItemViewModel> _editarMensajeCommand;

    public IMvxCommand<MiGestorConversacionMensajeChatItemViewModel> EditarMensajeCommand
    {
        get
        {
            return _editarMensajeCommand ?? (_editarMensajeCommand =
                new MvxCommand<MiGestorConversacionMensajeChatItemViewModel>(EditarMensajeCommandExecute));
        }
    }

    /// <summary>
    /// Only one message can be in edit mode at a time: every item's flag is cleared before the
    /// chosen one is set. The message text is copied into TextoEdicion, the item's options menu is
    /// hidden, and both input panels are shown.
    /// </summary>
    private void EditarMensajeCommandExecute(MiGestorConversacionMensajeChatItemViewModel mensaje)
    {
        if (mensaje is not null)
        {
            foreach (var mensajes in Mensajes)
            {
                foreach (MiGestorConversacionMensajeChatItemViewModel menssage in mensajes)
                { 
                    menssage.ModoEdicionMensajeActivo = false;
                }
            }

            mensaje.ModoEdicionMensajeActivo = true;
            TextoEdicion = mensaje.Texto;
            mensaje.MenuOpcionesEdicionVisible = false;
            mensaje.PuedeMostrarMenuOpcionesEdicion = false;
            MensajeEditando = mensaje;
            MuestraInput = true;
            MuestraInputEditar = true;
        }
    }

    private IMvxCommand<MiGestorConversacionMensajeChatItemViewModel> _descartarEditarMensajeCommand;

    public IMvxCommand<MiGestorConversacionMensajeChatItemViewModel> DescartarEditarMensajeCommand
    {
        get
        {
            return _descartarEditarMensajeCommand ?? (_descartarEditarMensajeCommand =
                new MvxCommand<MiGestorConversacionMensajeChatItemViewModel>(
                    DescartarEditarMensajeCommandExecute));
        }
    }

    /// <summary>
    /// Leaves edit mode without saving. The options menu is allowed again only if the message was
    /// sent less than fifteen minutes ago: sent ten minutes ago gives true, twenty gives false.
    /// MuestraInput returns to its computed default.
    /// </summary>
    private void DescartarEditarMensajeCommandExecute(MiGestorConversacionMensajeChatItemViewModel mensaje)
    {
        if (mensaje is not null)
        {
            mensaje.ModoEdicionMensajeActivo = false;
            mensaje.PuedeMostrarMenuOpcionesEdicion = mensaje.FechaEnvio >= DateTime.Now.AddMinutes(-15);
            TextoEdicion = string.Empty;
            MuestraInput = InfoGestorNoDisponibleVisible && !ConversacionActiva;
            MuestraInputEditar = false;
            MensajeEditando = null;
        }
    }

    private string _textoEdicion;

    /// <summary>
    /// Each change re-evaluates the save command.
    /// </summary>
    public string TextoEdicion
    {
        get => _textoEdicion;
        set
        {
            SetProperty(ref _textoEdicion, value);
            GuardarEditarMensajeCommand?.RaiseCanExecuteChanged();
        }
    }

    private bool _MuestraInputEditar;

    /// <summary>
    /// Shows the edit input while a message is being edited.
    /// </summary>
    public bool MuestraInputEditar
    {
        get => _MuestraInputEditar;
        set => SetProperty(ref _MuestraInputEditar, value);
    }

    MiGestorConversacionMensajeChatItemViewModel _mensajeEditando;

    /// <summary>
    /// The item being edited. It is set by EditarMensajeCommandExecute and cleared by discarding or
    /// saving.
    /// </summary>
    private MiGestorConversacionMensajeChatItemViewModel MensajeEditando
    {
        get => _mensajeEditando;
        set => SetProperty(ref _mensajeEditando, value);
    }

    private IMvxAsyncCommand _guardarEditarMensajeCommand;

    public IMvxAsyncCommand GuardarEditarMensajeCommand
    {
        get
        {
            return _guardarEditarMensajeCommand ?? (_guardarEditarMensajeCommand =
                new MvxAsyncCommand(GuardarEditarMensajeCommandExecute));
        }
    }

    /// <summary>
    /// Saves an edit only if the text changed, is not blank after trimming, and the message is
    /// still inside the fifteen-minute window checked at save time. The finally block resets the
    /// edit state in every case, including when nothing was sent.
    /// </summary>
    private async Task GuardarEditarMensajeCommandExecute()
    {
        try
        {
            if (MensajeEditando is not null)
            {
                // The window is measured from FechaEnvio to now. A message sent fourteen minutes
                // ago can be edited; one sent sixteen minutes ago cannot.
                var puedeEditarMensaje = MensajeEditando.FechaEnvio >= DateTime.Now.AddMinutes(-15);

                MensajeEditando.PuedeMostrarMenuOpcionesEdicion = puedeEditarMensaje;
                MensajeEditando.ModoEdicionMensajeActivo = false;

                if (MensajeEditando.Texto != TextoEdicion &&
                    !string.IsNullOrEmpty(TextoEdicion.Trim()) && puedeEditarMensaje)
                {
                    IsBusy = true;
                    var idMensajeEditado = MensajeEditando.Id;
                    var result = await _miGestorManager.EditarMensajeConversacion(idConversacion,
                        idMensajeEditado, TextoEdicion.Trim());

                    // The local item is updated only when the server reports success. Otherwise
                    // the old text stays.
                    if (result)
                    {
                        MensajeEditando.Texto = TextoEdicion;
                        MensajeEditando.EsMensajeEditado = true;
                        await RaisePropertyChanged(nameof(Mensajes));
                    }
                }
            }
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false);
        }
        finally
        {
            TextoEdicion = string.Empty;
            MuestraInput = InfoGestorNoDisponibleVisible && !ConversacionActiva;
            MuestraInputEditar = false;
            MensajeEditando = null;
            IsBusy = false;
        }
    }

    private IMvxAsyncCommand<MiGestorConversacionMensajeChatItemViewModel> _eliminarMensajeCommand;

    public IMvxAsyncCommand<MiGestorConversacionMensajeChatItemViewModel> EliminarMensajeCommand
    {
        get
        {
            return _eliminarMensajeCommand ?? (_eliminarMensajeCommand = new
                MvxAsyncCommand<MiGestorConversacionMensajeChatItemViewModel>(
                    EliminarMensajeCommandExecute));
        }
    }

    /// <summary>
    /// Asks for confirmation and, if the server reports success, marks the item deleted locally.
    /// Deleted document messages switch to DOCUMENTO_ELIMINADO. IsBusy is set before the dialog
    /// opens.
    /// </summary>
    private async Task EliminarMensajeCommandExecute(MiGestorConversacionMensajeChatItemViewModel mensaje)
    {
        try
        {
            IsBusy = true;

            if (mensaje is not null)
            {
                mensaje.MenuOpcionesEdicionVisible = false;

                var resultPopup = await _navigationService.ShowConfirmationDialogAsync(
                    GetLocalizedText("EliminarMensajeDescripcion"), GetLocalizedText("EliminarMensaje"),
                    GetLocalizedText("Eliminar"), GetLocalizedText("Descartar"), "laf_icon_info_alerta",
                    ConfirmationButtonStyle.Azul, ConfirmationButtonStyle.Blanco);

                if (resultPopup)
                {
                    var resultEliminarMensaje =
                        await _miGestorManager.EliminarMensajeConversacion(idConversacion, mensaje.Id);

                    if (resultEliminarMensaje)
                    {
                        mensaje.EsMensajeEliminado = true;
                        mensaje.PuedeMostrarMenuOpcionesEdicion = false;
                        // The deletion time starts the undo window checked in
                        // DeshacerEliminarMensajeCommandExecute.
                        mensaje.FechaEliminacion = DateTime.Now;
                        mensaje.TimeOut15min = true;
                        
                        if (mensaje.TipoMensaje != MiGestorConversacionTipoMensaje.TEXTO)
                        {
                            mensaje.TipoMensaje = MiGestorConversacionTipoMensaje.DOCUMENTO_ELIMINADO;
                        }

                        await RaisePropertyChanged(nameof(Mensajes));
                    }
                }
            }
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false);
        }
        finally
        {
            IsBusy = false;
        }
    }

    private IMvxAsyncCommand<MiGestorConversacionMensajeChatItemViewModel> _deshacerEliminarMensajeCommand;

    public IMvxAsyncCommand<MiGestorConversacionMensajeChatItemViewModel> DeshacerEliminarMensajeCommand
    {
        get
        {
            return _deshacerEliminarMensajeCommand ?? (_deshacerEliminarMensajeCommand = new
                MvxAsyncCommand<MiGestorConversacionMensajeChatItemViewModel>(
                    DeshacerEliminarMensajeCommandExecute));
        }
    }

    /// <summary>
    /// Restores a deleted message only within fifteen minutes of its deletion time, or of its send
    /// time when no deletion time is set, as with messages loaded already deleted. For example, a
    /// message deleted here five minutes ago can be restored, while one loaded deleted and sent
    /// thirty minutes ago makes no server call.
    /// </summary>
    private async Task DeshacerEliminarMensajeCommandExecute(MiGestorConversacionMensajeChatItemViewModel mensaje)
    {
        try
        {
            
            if (mensaje is not null)
            {
                IsBusy = true;
                mensaje.TimeOut15min =
                    (mensaje.FechaEliminacion ?? mensaje.FechaEnvio) >= DateTime.Now.AddMinutes(-15);

                if (mensaje.TimeOut15min)
                {
                    var resultDeshacerEliminarMensaje =
                        await _miGestorManager.DeshacerEliminarMensajeConversacion(idConversacion, mensaje.Id);

                    if (resultDeshacerEliminarMensaje)
                    {
                        mensaje.EsMensajeEliminado = false;
                        // The edit menu comes back only if the message is still within fifteen
                        // minutes of being sent.
                        mensaje.PuedeMostrarMenuOpcionesEdicion = mensaje.FechaEnvio >= DateTime.Now.AddMinutes(-15);

                        // A restored document is set to be downloadable again.
                        if (mensaje.TipoMensaje == MiGestorConversacionTipoMensaje.DOCUMENTO_ELIMINADO)
                            mensaje.TipoMensaje = MiGestorConversacionTipoMensaje.DOCUMENTO_DESCARGAR;

                        await RaisePropertyChanged(nameof(Mensajes));
                    }
                }
            }
        }
        catch (Exception e)
        {
            await HandleTalvotixError(e, false);
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Maps a server message to a chat item. The user's own messages use the user's photo; the
    /// others use the manager's photo. Edit options are available only for own messages sent within
    /// the last fifteen minutes that are not deleted. Attachments map their Estado to a message
    /// type, and a deleted message with an attachment always shows DOCUMENTO_ELIMINADO, overriding
    /// that mapping.
    /// </summary>
    private MiGestorConversacionMensajeChatItemViewModel CrearNuevoMensaje(Mensaje mensaje)
    {
        var nuevoMensaje = new MiGestorConversacionMensajeChatItemViewModel
        {
            Id = mensaje.IdMensaje,
            Texto = mensaje.Texto,
            FechaEnvio = mensaje.Fecha,
            EsMensajeEnviado = mensaje.MensajeEnviado,
            AvatarUsuario = mensaje.MensajeEnviado ? App.Usuario.FotoBytes : GestorConversacion?.Foto,
            SeleccionarMensajeCommand = SeleccionarMensajeCommand,
            PuedeMostrarMenuOpcionesEdicion = mensaje.MensajeEnviado
                ? mensaje.Fecha >= DateTime.Now.AddMinutes(-15) &&
                  mensaje.EstadoMensaje != EstadoMensaje.Eliminado
                : false,
            EditarMensajeCommand = EditarMensajeCommand,
            DescartarEditarMensajeCommand = DescartarEditarMensajeCommand,
            EliminarMensajeCommand = EliminarMensajeCommand,
            DeshacerEliminarMensajeCommand = DeshacerEliminarMensajeCommand,
            EsMensajeEditado = mensaje.FechaEdicion.HasValue,
            FechaEdicion = mensaje.FechaEdicion,
            EsMensajeEliminado = mensaje.EstadoMensaje == EstadoMensaje.Eliminado,
            TimeOut15min = mensaje.Fecha >= DateTime.Now.AddMinutes(-15)
        };

        // With no attachment, the message is plain text, even if it is deleted.
        if (mensaje.Adjunto is null)
        {
            nuevoMensaje.TipoMensaje = MiGestorConversacionTipoMensaje.TEXTO;
        }
        else
        {
            nuevoMensaje.Documento = mensaje.Adjunto.IdDocumento;
            nuevoMensaje.NombreDocumento = mensaje.Adjunto.Nombre_Adjunto;
            nuevoMensaje.TamanoDocumento = mensaje.Adjunto.Tamanyo;
            nuevoMensaje.ExtensionDocumento = CalcularExtensionFichero(mensaje.Adjunto.Nombre_Adjunto);

            switch (mensaje.Adjunto.Estado)
            {
                case 0:
                    nuevoMensaje.TipoMensaje = MiGestorConversacionTipoMensaje.DOCUMENTO_ELIMINADO;
                    break;
                case 1:
                    nuevoMensaje.TipoMensaje = MiGestorConversacionTipoMensaje.DOCUMENTO_DESCARGAR;
                    break;
                case 2:
                    nuevoMensaje.TipoMensaje = MiGestorConversacionTipoMensaje.DOCUMENTO_VALIDANDO;
                    break;
                case 3:
                    nuevoMensaje.TipoMensaje = MiGestorConversacionTipoMensaje.DOCUMENTO_ERROR;
                    break;
                default:
                    nuevoMensaje.TipoMensaje = MiGestorConversacionTipoMensaje.TEXTO;
                    break;
            }

            if (mensaje.EstadoMensaje == EstadoMensaje.Eliminado)
            {
                nuevoMensaje.TipoMensaje = MiGestorConversacionTipoMensaje.DOCUMENTO_ELIMINADO;
            }
        }

        return nuevoMensaje;
    }

    /// <summary>
    /// Builds an item from a real-time event. The message counts as the user's own when neither
    /// manager flag is set. No edit commands or edit flags are assigned, so those stay at their
    /// defaults. The string ids are parsed with new Guid, which throws on a malformed value.
    /// </summary>
    private MiGestorConversacionMensajeChatItemViewModel CrearNuevoMensajeRecibido(MuroReceiveMessage mensaje)
    {
        var nuevoMensaje = new MiGestorConversacionMensajeChatItemViewModel
        {
            Id = new Guid(mensaje.idMensaje),
            Texto = mensaje.texto,
            FechaEnvio = mensaje.fecha,
            EsMensajeEnviado = !mensaje.esGestor && !mensaje.isGestor,
            AvatarUsuario = !mensaje.esGestor && !mensaje.isGestor ? App.Usuario.FotoBytes : GestorConversacion?.Foto,
            SeleccionarMensajeCommand = SeleccionarMensajeCommand
        };

        if (mensaje.adjunto is null)
        {
            nuevoMensaje.TipoMensaje = MiGestorConversacionTipoMensaje.TEXTO;
        }
        else
        {
            nuevoMensaje.Documento = new Guid(mensaje.adjunto.idDocumento);
            nuevoMensaje.NombreDocumento = mensaje.adjunto.nombre_Adjunto;
            nuevoMensaje.TamanoDocumento = mensaje.adjunto.tamanyo;
            nuevoMensaje.ExtensionDocumento = CalcularExtensionFichero(mensaje.adjunto.nombre_Adjunto);

            switch (mensaje.adjunto.estado)
            {
                case 0:
                    nuevoMensaje.TipoMensaje = MiGestorConversacionTipoMensaje.DOCUMENTO_ELIMINADO;
                    break;
                case 1:
                    nuevoMensaje.TipoMensaje = MiGestorConversacionTipoMensaje.DOCUMENTO_DESCARGAR;
                    break;
                case 2:
                    nuevoMensaje.TipoMensaje = MiGestorConversacionTipoMensaje.DOCUMENTO_VALIDANDO;
                    break;
                case 3:
                    nuevoMensaje.TipoMensaje = MiGestorConversacionTipoMensaje.DOCUMENTO_ERROR;
                    break;
                default:
                    nuevoMensaje.TipoMensaje = MiGestorConversacionTipoMensaje.TEXTO;
                    break;
            }
        }

        return nuevoMensaje;
    }

    /// <summary>
    /// Builds the item for a message just sent. It uses the device's local time as the send date
    /// and enables the edit options immediately. A message with a document starts as
    /// DOCUMENTO_VALIDANDO until OnResultAnalyzeFile reports the analysis result.
    /// </summary>
    private MiGestorConversacionMensajeChatItemViewModel CrearNuevoMensajeEnviado(string contenidoMensaje,
        CrearMensajeResponse mensaje, string nombreDocumento, string tamanoDocumento)
    {
        var nuevoMensaje = new MiGestorConversacionMensajeChatItemViewModel
        {
            Id = mensaje.IdMensaje,
            Texto = contenidoMensaje,
            FechaEnvio = DateTime.Now,
            EsMensajeEnviado = true,
            AvatarUsuario = App.Usuario.FotoBytes,
            SeleccionarMensajeCommand = SeleccionarMensajeCommand,
            PuedeMostrarMenuOpcionesEdicion = true,
            EditarMensajeCommand = EditarMensajeCommand,
            DescartarEditarMensajeCommand = DescartarEditarMensajeCommand,
            EliminarMensajeCommand = EliminarMensajeCommand,
            DeshacerEliminarMensajeCommand = DeshacerEliminarMensajeCommand,
        };

        if (mensaje.IdDocumento is null)
        {
            nuevoMensaje.TipoMensaje = MiGestorConversacionTipoMensaje.TEXTO;
        }
        else
        {
            nuevoMensaje.Documento = mensaje.IdDocumento;
            nuevoMensaje.NombreDocumento = nombreDocumento;
            nuevoMensaje.TamanoDocumento = tamanoDocumento;
            nuevoMensaje.ExtensionDocumento = this.CalcularExtensionFichero(nombreDocumento);
            nuevoMensaje.TipoMensaje = MiGestorConversacionTipoMensaje.DOCUMENTO_VALIDANDO;
        }

        return nuevoMensaje;
    }

    /// <summary>
    /// Returns the text after the last dot, keeping its case: "foto.JPG" gives "JPG". A name with
    /// no dot is returned whole, and null or empty gives an empty string.
    /// </summary>
    private string CalcularExtensionFichero(string fileName)
    {
        if (string.IsNullOrEmpty(fileName))
            return string.Empty;

        return fileName.Split('.').Last();
    }

    /// <summary>
    /// Inserts the local time as fourteen digits just before the last dot, so "factura.pdf" becomes
    /// "factura" followed by the digits and then ".pdf". A name with no dot, or whose only dot is
    /// at position 0, is returned unchanged.
    /// </summary>
    private string CalcularNombreFicheroUnico(string filename)
    {
        if (string.IsNullOrEmpty(filename))
            return string.Empty;

        var indexPuntoExtension = filename.LastIndexOf('.');

        if (indexPuntoExtension > 0)
        {
            return filename.Insert(indexPuntoExtension, DateTime.Now.ToString("yyyyMMddHHmmss"));
        }

        return filename;
    }

    /// <summary>
    /// Supplies the analytics subsections for this screen: "mi gestor", "ver conversacion" and four
    /// empty levels.
    /// </summary>
    public override Dictionary<string, string> GenerarDataLayer()
    {
        return new DataLayerBuilder()
            .WithSubsections(
                "mi gestor",
                "ver conversacion",
                "",
                "",
                "",
                ""
            )
            .Build();
    }
    
    private bool _InfoGestorNoDisponibleVisible;
    private string _ReactivacionConversacionMensaje;
    private bool _ConversacionActiva;
    private Gestorv2 _gestorConversacion;

    /// <summary>
    /// Changing this flag re-evaluates the attach command, which is disabled while the
    /// manager-unavailable banner is shown.
    /// </summary>
    public bool InfoGestorNoDisponibleVisible
    {
        get => _InfoGestorNoDisponibleVisible;

        set
        {
            SetProperty(ref _InfoGestorNoDisponibleVisible, value);
            AdjuntarArchivoCommand.RaiseCanExecuteChanged();
        }
    }
    
    private bool _MuestraInput;

    /// <summary>
    /// Controls the input panel's visibility. It is set in LoadMensajes, forced on while editing,
    /// and reset after an edit is discarded or saved.
    /// </summary>
    public bool MuestraInput
    {
        get => _MuestraInput;

        set
        {
            SetProperty(ref _MuestraInput, value);
        }
    }

    /// <summary>
    /// Banner text for archived conversations. It is null for active ones and set to empty once a
    /// send reactivates the conversation.
    /// </summary>
    public string ReactivacionConversacionMensaje
    {
        get => _ReactivacionConversacionMensaje;
        set => SetProperty(ref _ReactivacionConversacionMensaje, value);
    }

    /// <summary>
    /// Set from the navigation argument in Initialize. It decides the banner, the input visibility
    /// and the audit event.
    /// </summary>
    public bool ConversacionActiva
    {
        get => _ConversacionActiva;
        set => SetProperty(ref _ConversacionActiva, value);
    }
    
    /// <summary>
    /// The manager's Foto is the avatar for manager messages. It must be set before messages are
    /// mapped, which is why LoadMensajes awaits GetInfoGestor first.
    /// </summary>
    public Gestorv2 GestorConversacion
    {
        get => _gestorConversacion;
        set => SetProperty(ref _gestorConversacion, value);
    }
}

/*
 * Shows the attachments shared in one conversation as a paged, filterable list, and lets the user
 * open or delete each one. Initialize takes the conversation id from the navigation argument and
 * calls LoadDocumentos, which fetches the first page with the current FiltrosAplicados and
 * replaces Documentos. CargarMasDocumentos appends further pages while the last response reports
 * more. The filter panel builds FiltroActual lazily; ExecuteFiltrarCommand turns it into key/value
 * chips in FiltrosAplicados, and ExecuteEliminarFiltroCommand clears one chip and its panel field,
 * and both then reload from the start. Each list item gets this view model's download and delete
 * commands, so item actions run here and share the IsBusy flag.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Muro;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System.Collections.ObjectModel;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation argument for this screen; Initialize raises and reports an error when none is
    /// given.
    /// </summary>
    public class MiGestorConversacionesAdjuntosViewModelArgs
    {
        /// <summary>
        /// Conversation whose attachments are listed; copied to idConversacion and sent with every
        /// page request.
        /// </summary>
        public Guid IdConversacion { get; set; }
    }

    public class MiGestorConversacionesAdjuntosViewModel : BaseViewModel<MiGestorConversacionesAdjuntosViewModelArgs>
    {
        private readonly IMiGestorManager _miGestorManager;
        private readonly IDocumentManager _documentManager;
        private readonly IFileService _fileService;
        /// <summary>
        /// Set once in Initialize and reused by every load, page and reload request.
        /// </summary>
        private Guid idConversacion;
        private string _asunto = string.Empty;
        private string _tema = string.Empty;
        /// <summary>
        /// Items currently shown; always replaced through the Documentos setter so the empty-state
        /// text is recomputed.
        /// </summary>
        private IList<MiGestorDocumentoCompartidoListItemViewModel> _documentos;
        private bool _isBusyCargarMas;
        private bool _permitirPaginacion;
        private IMvxAsyncCommand _cargarMasDocumentosCommand;
        private bool _menuExapanded;
        private IMvxAsyncCommand _mostrarMenuCommand;
        private IMvxAsyncCommand _irAConversacionCommand;
        private bool _filtrosVisible;
        private IMvxAsyncCommand _mostrarFiltrosCommand;
        /// <summary>
        /// Created the first time the filter panel is shown and kept afterwards, so the panel's
        /// values survive hiding and showing it again.
        /// </summary>
        private MiGestorConversacionesDocumentoChatFiltroViewModel _filtroActual;
        /// <summary>
        /// Null until the first filter is applied; it is passed as-is to every document request.
        /// </summary>
        private ObservableCollection<KeyValueString> _filtrosAplicados;
        private IMvxAsyncCommand _filtrarCommand;
        private IMvxCommand _eliminarFiltroCommand;
        private IMvxAsyncCommand<MiGestorDocumentoCompartidoListItemViewModel> _descargarDocumentoCommand;

        private IMvxAsyncCommand<MiGestorDocumentoCompartidoListItemViewModel> _eliminarDocumentoCommand;

        /// <summary>
        /// Dependencies are resolved from the MvvmCross IoC container, so they must be registered
        /// before this view model is built.
        /// </summary>
        public MiGestorConversacionesAdjuntosViewModel()
        {
            _miGestorManager = Mvx.IoCProvider.Resolve<IMiGestorManager>();
            _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

            _fileService = Mvx.IoCProvider.Resolve<IFileService>();
        }
        public override async Task Initialize()
        {
            await base.Initialize();

            // IsBusy is set here and again inside LoadDocumentos, whose own finally already clears
            // it; the reset below covers a failure before the load starts.
            try
            {
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));

                // A missing argument raises here and lands in the catch, so the screen reports the
                // error instead of loading with an empty id.
                if (InputParameter == null)
                    throw new ArgumentNullException(nameof(InputParameter));

                idConversacion = InputParameter.IdConversacion;

                await LoadDocumentos();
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
        /// Builds a choice list for a picker. On every platform except iOS, a placeholder entry
        /// with key "0" comes first, using defValue, or the shared "SeleccionaPorDefecto" text when
        /// defValue is null or empty. ExecuteFiltrarCommand treats key "0" as no theme chosen.
        /// Dictionary.Add throws on a repeated key, including a data key of "0" on those platforms.
        /// </summary>
        private Dictionary<string, string> GenerarListadoConValorPorDefecto(IEnumerable<KeyValuePair<string, string>> data, string? defValue = null)
        {
            var dictionary = new Dictionary<string, string>();
            if (!App.IsiOS())
                dictionary.Add("0", string.IsNullOrEmpty(defValue) ? GetLocalizedSharedText("SeleccionaPorDefecto") : defValue);

            foreach (var keyValuePair in data)
                dictionary.Add(keyValuePair.Key, keyValuePair.Value);

            return dictionary;
        }

        /// <summary>
        /// Reloads the list from the beginning, always passing -1 as the last argument, and
        /// replaces Documentos with a new list, so pages loaded earlier are dropped. Used for the
        /// first load, after filtering, after removing a filter and after a successful delete.
        /// </summary>
        private async Task LoadDocumentos()
        {
            try
            {
                IsBusy = true;

                var response = await _miGestorManager.DocumentosConversacion(idConversacion, FiltrosAplicados, -1);

                List<MiGestorDocumentoCompartidoListItemViewModel> documentos = new List<MiGestorDocumentoCompartidoListItemViewModel>();

                // Each attachment becomes a list item wired to this view model's download and
                // delete commands.
                foreach (var doc in response.Adjuntos)
                {
                    MiGestorDocumentoCompartidoListItemViewModel documento = new MiGestorDocumentoCompartidoListItemViewModel();
                    // A null IdDocumento throws here; the catch reports it and Documentos keeps
                    // its previous value.
                    documento.Id = doc.IdDocumento.Value;
                    documento.Asunto = doc.Asunto;
                    documento.DescargarCommand = DescargarDocumentoCommand;
                    documento.EliminarDocumentoCommand = EliminarDocumentoCommand;
                    // Takes the text after the last dot, e.g. "acta.final.pdf" gives "pdf"; a name
                    // without a dot yields the whole name. ExecuteDescargarDocumentoCommand
                    // compares this value with "pdf".
                    documento.Extension = doc.Nombre_Adjunto.Split('.').Last();
                    documento.Fecha = doc.Fecha;
                    documento.Nombre = doc.Nombre_Adjunto;
                    documento.Size = doc.Tamanyo;
                    documentos.Add(documento);
                }

                // Set before Documentos so the load-more command's enabled state matches the new
                // response.
                PermitirPaginacion = response.VerMas;
                Documentos = documentos.ToList();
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
        /// Fetches the next page by passing the count of items already loaded (with 20 shown it
        /// sends 20) and appends the results. It uses IsBusyCargarMas instead of IsBusy, so only
        /// the load-more indicator shows.
        /// </summary>
        private async Task CargarMasDocumentos()
        {
            try
            {
                IsBusyCargarMas = true;

                var response = await _miGestorManager.DocumentosConversacion(idConversacion, FiltrosAplicados, Documentos.Count);

                // Items are added to the existing list object; ToList below then assigns a new
                // list, so SetProperty sees a different reference and raises the change.
                var documentos = Documentos;

                foreach (var doc in response.Adjuntos)
                {
                    MiGestorDocumentoCompartidoListItemViewModel documento = new MiGestorDocumentoCompartidoListItemViewModel();
                    documento.Id = doc.IdDocumento.Value;
                    documento.Asunto = doc.Asunto;
                    documento.DescargarCommand = DescargarDocumentoCommand;
                    documento.EliminarDocumentoCommand = EliminarDocumentoCommand;
                    documento.Extension = doc.Nombre_Adjunto.Split('.').Last();
                    documento.Fecha = doc.Fecha;
                    documento.Nombre = doc.Nombre_Adjunto;
                    documento.Size = doc.Tamanyo;
                    documentos.Add(documento);
                }

                PermitirPaginacion = response.VerMas;
                Documentos = documentos.ToList();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusyCargarMas = false;
            }
        }
        public string Asunto
        {
            get => _asunto;
            set => SetProperty(ref _asunto, value);
        }

        public string Tema
        {
            get => _tema;
            set => SetProperty(ref _tema, value);
        }

        /// <summary>
        /// Setting this also recomputes NoDataStr through UpdateNoData.
        /// </summary>
        public IList<MiGestorDocumentoCompartidoListItemViewModel> Documentos
        {
            get => _documentos;
            set
            {
                SetProperty(ref _documentos, value);

                UpdateNoData();
            }
        }

        public bool IsBusyCargarMas
        {
            get => _isBusyCargarMas;
            set => SetProperty(ref _isBusyCargarMas, value);
        }

        public bool PermitirPaginacion
        {
            get => _permitirPaginacion;
            set
            {
                SetProperty(ref _permitirPaginacion, value);
                // Re-evaluates CargarMasDocumentosCommand, whose CanExecute just returns this
                // flag, so load-more is enabled only while the last response had VerMas set.
                CargarMasDocumentosCommand.RaiseCanExecuteChanged();
            }
        }

        /// <summary>
        /// Created on first access and cached; every command in this class follows the same
        /// pattern.
        /// </summary>
        public IMvxAsyncCommand CargarMasDocumentosCommand => _cargarMasDocumentosCommand ?? (_cargarMasDocumentosCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteCargarMasDocumentosCommand();
        }, () =>
        {
            return CanExecuteCargarMasDocumentosCommand();
        }));

        private async Task ExecuteCargarMasDocumentosCommand()
        {
            try
            {
                await CargarMasDocumentos();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteCargarMasDocumentosCommand()
        {
            return PermitirPaginacion;
        }

        public bool MenuExpanded
        {
            get => _menuExapanded;
            set => SetProperty(ref _menuExapanded, value);
        }

        public IMvxAsyncCommand MostrarMenuCommand => _mostrarMenuCommand ?? (_mostrarMenuCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteMostrarMenuCommand();
        }));

        private async Task ExecuteMostrarMenuCommand()
        {
            try
            {
                MenuExpanded = !MenuExpanded;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        public IMvxAsyncCommand IrAConversacionCommand => _irAConversacionCommand ?? (_irAConversacionCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteIrAConversacionCommand();
        }));

        /// <summary>
        /// Closes this view model through the navigation service.
        /// </summary>
        private async Task ExecuteIrAConversacionCommand()
        {
            try
            {
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        public bool FiltrosVisible
        {
            get => _filtrosVisible;
            set => SetProperty(ref _filtrosVisible, value);
        }

        public IMvxAsyncCommand MostrarFiltrosCommand => _mostrarFiltrosCommand ?? (_mostrarFiltrosCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteMostrarFiltrosCommand();
        }));

        /// <summary>
        /// Each call toggles panel visibility. Only the first call creates FiltroActual: it loads
        /// themes from the manager, with the localized "Temas" text as the placeholder, and
        /// attaches FiltrarCommand so the panel's apply action runs ExecuteFiltrarCommand.
        /// </summary>
        private async Task ExecuteMostrarFiltrosCommand()
        {
            try
            {
                FiltrosVisible = !FiltrosVisible;

                if (FiltroActual == null)
                {
                    FiltroActual = new MiGestorConversacionesDocumentoChatFiltroViewModel
                    {
                        Temas = GenerarListadoConValorPorDefecto(_miGestorManager.Temas(), GetLocalizedText("Temas"))
                        
                    };
                    FiltroActual.FiltrarCommand = FiltrarCommand;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        public MiGestorConversacionesDocumentoChatFiltroViewModel FiltroActual
        {
            get => _filtroActual;
            set => SetProperty(ref _filtroActual, value);
        }

        public ObservableCollection<KeyValueString>? FiltrosAplicados
        {
            get => _filtrosAplicados;
            set => SetProperty(ref _filtrosAplicados, value);
        }

        public IMvxAsyncCommand FiltrarCommand => _filtrarCommand ?? (_filtrarCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteFiltrarCommand();
        }, () =>
        {
            return CanExecuteFiltrarCommand();
        }));

        /// <summary>
        /// Rebuilds FiltrosAplicados from scratch from the current FiltroActual, adding one chip
        /// per filled field, then reloads from the first page. The chip keys must match the cases
        /// in ExecuteEliminarFiltroCommand, which uses them to clear the matching panel field. Date
        /// chips carry display text: a start date shows the localized "Desde" text, a space and the
        /// date as dd/MM/yyyy.
        /// </summary>
        private async Task ExecuteFiltrarCommand()
        {
            try
            {
                FiltrosAplicados = new ObservableCollection<KeyValueString>();

                if (!string.IsNullOrEmpty(FiltroActual.Titulo))
                {
                    FiltrosAplicados.Add(new KeyValueString
                    {
                        Key = "Nombre",
                        Value = FiltroActual.Titulo
                    });
                }

                if (FiltroActual.TemaSeleccionado != null)
                {
                    // Key "0" is the placeholder entry added by GenerarListadoConValorPorDefecto,
                    // so choosing it adds no theme filter.
                    if (FiltroActual.TemaSeleccionado.Value.Key != "0")
                    {
                        FiltrosAplicados.Add(new KeyValueString
                        {
                            Key = "Tema",
                            Value = FiltroActual.TemaSeleccionado.Value.Value
                        });
                    }
                }

                if (FiltroActual.FechaInicio != null)
                {
                    FiltrosAplicados.Add(new KeyValueString
                    {
                        Key = "FechaInicio",
                        Value = GetLocalizedText("Desde") + " " + FiltroActual.FechaInicio.Value.ToString("dd/MM/yyyy")
                    });
                }

                if (FiltroActual.FechaFin != null)
                {
                    FiltrosAplicados.Add(new KeyValueString
                    {
                        Key = "FechaFin",
                        Value = GetLocalizedText("Hasta") + " " + FiltroActual.FechaFin.Value.ToString("dd/MM/yyyy")
                    });
                }

                // The period chips use fixed Spanish text rather than GetLocalizedText.
                if (FiltroActual.MesActualSeleccionado)
                {
                    FiltrosAplicados.Add(new KeyValueString
                    {
                        Key = "MesActual",
                        Value = "Mes actual"
                    });
                }

                if (FiltroActual.MesAnteriorSeleccionado)
                {
                    FiltrosAplicados.Add(new KeyValueString
                    {
                        Key = "MesAnterior",
                        Value = "Mes anterior"
                    });
                }

                if (FiltroActual.Ultimos90DiasSeleccionado)
                {
                    FiltrosAplicados.Add(new KeyValueString
                    {
                        Key = "Ultimos90Dias",
                        Value = "Últimos 90 días"
                    });
                }

                if (FiltroActual.AnioActualSeleccionado)
                {
                    FiltrosAplicados.Add(new KeyValueString
                    {
                        Key = "AnioActual",
                        Value = "Año actual"
                    });
                }

                await LoadDocumentos();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// FiltrarCommand stays disabled until the panel exists and reports its values as valid.
        /// </summary>
        private bool CanExecuteFiltrarCommand()
        {
            return FiltroActual != null && FiltroActual.Valido;
        }

        /// <summary>
        /// A synchronous MvxCommand wraps an async lambda, so Execute returns before the reload
        /// finishes.
        /// </summary>
        public IMvxCommand EliminarFiltroCommand => _eliminarFiltroCommand ?? (_eliminarFiltroCommand = new MvxCommand<KeyValueString>(async (filtro) =>
        {
            await ExecuteEliminarFiltroCommand(filtro);
        }));

        /// <summary>
        /// Clears the panel field behind one chip, removes that chip, then reloads the list with
        /// the remaining filters. A key not listed below changes nothing but still triggers the
        /// reload.
        /// </summary>
        private async Task ExecuteEliminarFiltroCommand(KeyValueString filtro)
        {
            try
            {
                switch (filtro.Key)
                {
                    case "Nombre":
                        FiltroActual.Titulo = null;
                        // FirstOrDefault gives null when no chip has the key, and Remove then
                        // returns false without changing the collection.
                        FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == "Nombre"));
                        break;

                    case "Tema":
                        // On Android the theme resets to the first entry of Temas; on other
                        // platforms it becomes null.
                        if ((App.IsAndroid()))
                        {
                            FiltroActual.TemaSeleccionado = FiltroActual.Temas.First();
                        }
                        else
                        {
                            FiltroActual.TemaSeleccionado = null;
                        }
                        FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == "Tema"));
                        break;

                    case "FechaInicio":
                        FiltroActual.FechaInicio = null;
                        FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == "FechaInicio"));
                        break;

                    case "FechaFin":
                        FiltroActual.FechaFin = null;
                        FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == "FechaFin"));
                        break;

                    case "MesActual":
                        FiltroActual.MesActualSeleccionado = false;
                        FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == "MesActual"));
                        break;

                    case "MesAnterior":
                        FiltroActual.MesAnteriorSeleccionado = false;
                        FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == "MesAnterior"));
                        break;

                    case "Ultimos90Dias":
                        FiltroActual.Ultimos90DiasSeleccionado = false;
                        FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == "Ultimos90Dias"));
                        break;

                    case "AnioActual":
                        FiltroActual.AnioActualSeleccionado = false;
                        FiltrosAplicados.Remove(FiltrosAplicados.FirstOrDefault(x => x.Key == "AnioActual"));
                        break;
                }

                await LoadDocumentos();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private IMvxAsyncCommand<MiGestorDocumentoCompartidoListItemViewModel> DescargarDocumentoCommand => _descargarDocumentoCommand ?? (_descargarDocumentoCommand = new MvxAsyncCommand<MiGestorDocumentoCompartidoListItemViewModel>(async (doc) =>
        {
            await ExecuteDescargarDocumentoCommand(doc);
        }, (doc) =>
        {
            return CanExecuteDescargarDocumentoCommand(doc);
        }));

        /// <summary>
        /// Downloads the attachment as Base64 and decodes it. PDFs go to the document manager with
        /// a file name prefixed by the current date as ddMMyyyy and an underscore. Every other type
        /// is saved through the file service under a timestamped name and handed to the MAUI
        /// Launcher to open. Invalid Base64 or a failed save ends in the catch.
        /// </summary>
        private async Task ExecuteDescargarDocumentoCommand(MiGestorDocumentoCompartidoListItemViewModel doc)
        {
            try
            {
                IsBusy = true;

                var response = await _miGestorManager.DescargarDocumento(doc.Id);

                if (doc.Extension == "pdf")
                {
                    await _documentManager.OpenPdf(Convert.FromBase64String(response.Data), DateTime.Now.ToString("ddMMyyyy") + "_" + response.Nombre, response.Nombre);
                }
                else
                {
                    var filePath = _fileService.SaveDocument(Convert.FromBase64String(response.Data), CalcularNombreFicheroUnico(response.Nombre));

                    await Microsoft.Maui.ApplicationModel.Launcher.OpenAsync(new Microsoft.Maui.ApplicationModel.OpenFileRequest
                    {
                        File = new Microsoft.Maui.Storage.ReadOnlyFile(filePath),
                        Title = doc.Nombre,
                    });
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
        /// Only a non-null item can be downloaded; delete applies the same check.
        /// </summary>
        private bool CanExecuteDescargarDocumentoCommand(MiGestorDocumentoCompartidoListItemViewModel doc)
        {
            return doc != null;
        }

        public IMvxAsyncCommand<MiGestorDocumentoCompartidoListItemViewModel> EliminarDocumentoCommand => _eliminarDocumentoCommand ?? (_eliminarDocumentoCommand = new MvxAsyncCommand<MiGestorDocumentoCompartidoListItemViewModel>(async (documento) =>
        {
            await ExecuteEliminarDocumentoCommand(documento);
        }, (documento) =>
        {
            return CanExecuteEliminarDocumentoCommand(documento);
        }));

        /// <summary>
        /// Asks the manager to delete the item. On success the whole list is reloaded from the
        /// first page. On a false result, an alert with localized title, message and button is
        /// shown and the list is left as it is.
        /// </summary>
        private async Task ExecuteEliminarDocumentoCommand(MiGestorDocumentoCompartidoListItemViewModel documento)
        {
            try
            {
                IsBusy = true;
                var ret = await _miGestorManager.EliminarDocumento(documento.Id);

                if (ret)
                {
                    await LoadDocumentos();
                }
                else
                {
                    await _navigationService.ShowAlertDialogAsync(GetLocalizedText("ErrorEliminarDescripcion"), GetLocalizedText("ErrorEliminarTitulo"), GetLocalizedText("Ok"));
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

        private bool CanExecuteEliminarDocumentoCommand(MiGestorDocumentoCompartidoListItemViewModel documento)
        {
            return documento != null;
        }

        /// <summary>
        /// Sets NoDataStr to null when Documentos has at least one item, and to the localized
        /// "NoData" text when it is null or empty.
        /// </summary>
        private void UpdateNoData()
        {
            if (Documentos?.Any() ?? false)
            {
                NoDataStr = null;
                return;
            }

            NoDataStr = GetLocalizedText("NoData");
        }

        /// <summary>
        /// Inserts a yyyyMMddHHmmss stamp before the last dot, e.g. "informe.docx" becomes
        /// "informe", then 14 digits, then ".docx". Null or empty input gives an empty string. A
        /// name with no dot, or whose last dot is its first character as in ".env", is returned
        /// unchanged.
        /// </summary>
        private string CalcularNombreFicheroUnico(string filename)
        {
            if (string.IsNullOrEmpty(filename))
            {
                return string.Empty;
            }

            var lastIndex = filename.LastIndexOf('.');
            if (lastIndex > 0)
            {
                return filename.Insert(lastIndex, DateTime.Now.ToString("yyyyMMddHHmmss"));
            }

            return filename;
        }
    }
}

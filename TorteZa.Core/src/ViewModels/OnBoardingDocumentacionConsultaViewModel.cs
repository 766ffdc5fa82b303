/*
 * Loads the onboarding contract documents into a bindable list and lets the user open each one,
 * save or share all of them, close the screen, open help, or abandon onboarding. Initialize fills
 * the list through the onboarding manager, and setting the list re-evaluates whether the
 * download-all command can run. Opening a document writes its bytes through the file service,
 * shows it in the embedded PDF screen on Android or iOS, and then marks it read. Download-all
 * saves every document to media storage on Android; on other platforms it writes them to the cache
 * directory and opens the share sheet. Back navigation goes through the same exit confirmation as
 * the explicit exit command.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Storage;
using MimeTypes;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{

    public class OnBoardingDocumentacionConsultaViewModel : BaseViewModel
    {

        private readonly IFileService _fileService;
        private readonly IDocumentManager _documentManager;
        private readonly IOnboardingManager _onBoardingManager;
        private readonly IPlatformFileService _platformFileService;
        /// <summary>
        /// Stays null until LoadDocumentos completes, and the download-all command is disabled
        /// while it is null.
        /// </summary>
        private IEnumerable<DocumentoOnBoardingViewModel>? _listadoDocumentos;
        private IMvxAsyncCommand<DocumentoOnBoardingViewModel>? _seleccionarDocumentoCommand;
        private IMvxAsyncCommand? _continuarCommand;
        private IMvxAsyncCommand? _descargarTodosLosDocumentosCommand;
        private IMvxAsyncCommand? showMensajeEstasSeguroCommand;
        /// <summary>
        /// Set to true only after a download or share pass ends without an exception; nothing in
        /// this class sets it back to false.
        /// </summary>
        private bool descargadosTodosLosDocumentos;
        private IMvxAsyncCommand? _ayudaCommand;




        public OnBoardingDocumentacionConsultaViewModel(IFileService fileService, IDocumentManager documentManager, IPlatformFileService platformFileService)
        {
            this._fileService = fileService;
            this._documentManager = documentManager;
            this._platformFileService = platformFileService;
            // Unlike the other dependencies, the onboarding manager is resolved from the MvvmCross
            // container rather than passed to the constructor.
            _onBoardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();
        }

        public override async Task Initialize()
        {
            await base.Initialize();


            try
            {
                // IsBusyDocumento is also toggled by the document commands, while IsBusy is used
                // only during loading.
                IsBusy = true;
                IsBusyDocumento = true;

                Title = GetLocalizedText("Title");

                await LoadDocumentos();



            }
            catch (Exception ex)
            {
                // Load failures pass true to the shared handler, while every other handler call in
                // this class passes false.
                await HandleTalvotixError(ex, true);

            }
            finally
            {
                IsBusy = false;
                IsBusyDocumento = false;
            }
        }

        public IEnumerable<DocumentoOnBoardingViewModel>? ListadoDocumentos
        {
            get { return _listadoDocumentos; }
            set
            { SetProperty(ref _listadoDocumentos, value); DescargarTodosLosDocumentosCommand.RaiseCanExecuteChanged(); }
        }

        public IMvxAsyncCommand<DocumentoOnBoardingViewModel> SeleccionarDocumentoCommand
        {
            get
            {
                // The ??= creates the command once, so every binding gets the same instance.
                return _seleccionarDocumentoCommand ??= new MvxAsyncCommand<DocumentoOnBoardingViewModel>(async (DocumentoOnBoardingViewModel documento) =>
              {
                  await ExecuteSeleccionarDocumentoCommand(documento);
              }, (DocumentoOnBoardingViewModel documento) =>
              {
                  return CanExecuteSeleccionarDocumentoCommand(documento);
              });
            }
        }
        private async Task ExecuteSeleccionarDocumentoCommand(DocumentoOnBoardingViewModel documento)
        {
            try
            {
                IsBusyDocumento = true;



                await AbrirEnlacePdf(documento.Documento, documento.Nombre, documento.Title);

                // Runs only if AbrirEnlacePdf returns without throwing, so a failed open leaves
                // the document unread. On a platform that is neither Android nor iOS, the document
                // is only saved, yet it is still marked read.
                documento.Leido = true;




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
        private bool CanExecuteSeleccionarDocumentoCommand(DocumentoOnBoardingViewModel documento)
        {
            // A null item coming from the binding disables the command.
            if (documento == null)
                return false;
            return true;
        }

        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                return _continuarCommand ??= new MvxAsyncCommand(async () =>
                {
                    await ExecuteContinuarCommand();
                }, () =>
                {
                    return CanExecuteContinuarCommand();
                });
            }
        }
        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // Continuing only closes this screen and does not change onboarding state.
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);

            }
        }
        private bool CanExecuteContinuarCommand()
        {
            return true;
        }

        public IMvxAsyncCommand DescargarTodosLosDocumentosCommand
        {
            get
            {
                return _descargarTodosLosDocumentosCommand ??= new MvxAsyncCommand(async () =>
                {
                    await ExecuteDescargarTodosLosDocumentosCommand();
                }, () =>
                {
                    return CanExecuteDescargarTodosLosDocumentosCommand();
                });
            }
        }
        private async Task ExecuteDescargarTodosLosDocumentosCommand()
        {
            try
            {
                IsBusyDocumento = true;

                if (App.IsAndroid())
                {
                    IMediaStorageService _mediaStorageService = Mvx.IoCProvider.Resolve<IMediaStorageService>()!;
                    // Task.Run keeps the saving loop off the UI thread. The ! on ListadoDocumentos
                    // relies on the can-execute check having required a non-null list.
                    await Task.Run(async () =>
                    {

                        foreach (var documento in ListadoDocumentos!)
                        {

                            // The MIME type comes from the file name's extension, for example
                            // "contrato.pdf" gives "application/pdf".
                            await _mediaStorageService.SaveDocumentAsync(documento.Documento, MimeTypeMap.GetMimeType(documento.Nombre), documento.Nombre);


                        }

                    });

                    // The confirmation alert is shown once, after every document has been saved.
                    _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("MensajeDescargaDocumentosPdf"), GetLocalizedSharedText("TituloDescargaDocumentosPdf"), "OK");
                }
                else
                {
                    await Task.Run(async () =>
                    {
                        var paths = new List<string>();

                        // escribimos ficheros en la cache
                        foreach (var documento in ListadoDocumentos!)
                        {
                            // The document name is used directly as the cache file name. Two
                            // documents with the same Nombre therefore share one path: the later
                            // bytes overwrite the earlier, and that path is added twice.
                            var path = Path.Combine(FileSystem.CacheDirectory, documento.Nombre);
                            File.WriteAllBytes(path, documento.Documento);
                            paths.Add(path);
                        }

                        // invocamos el share en UI‐thread
                        await this.InvokeOnMainThreadAsync(async () =>
                        {
                            var multipleFileRequest = new ShareMultipleFilesRequest
                            {
                                Title = GetLocalizedSharedText("TituloDescargaDocumentosPdf"),
                                Files = paths.Select(f => new ShareFile(f)).ToList()
                            };
                            await Share.RequestAsync(multipleFileRequest);

                        });



                    });

                }

                // Reached only when the whole platform branch finished without an exception.
                DescargadosTodosLosDocumentos = true;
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
        private bool CanExecuteDescargarTodosLosDocumentosCommand()
        {
            // Only null is checked, so an empty list still enables the command. In that case
            // Android shows the alert with nothing saved, and other platforms open the share sheet
            // with no files.
            return ListadoDocumentos != null;
        }

        private async Task LoadDocumentos()
        {
            // Assigning through the property, not the field, raises the download-all can-execute
            // refresh.
            ListadoDocumentos = await _onBoardingManager.GetDocumentosContratos();

        }
        private async Task AbrirEnlacePdf(byte[] rawdoc, string filename, string title)
        {
            // The bytes are written before the platform check, so this save happens even when
            // neither platform branch runs.
            _fileService.SaveDocument(rawdoc, filename);

            if (App.IsAndroid())
            {
                await MostrarEnlacePdfAndroid(rawdoc, filename, title);
            }
            else if (App.IsiOS())
            {
                await MostrarEnlacePdfIOS(rawdoc, filename, title);
            }
        }

        private async Task MostrarEnlacePdfIOS(byte[] rawdoc, string name, string title)
        {
            // The path returned by the file service becomes the Url the PDF viewer loads.
            var filePath = _fileService.SaveDocument(rawdoc, name);
            await _navigationService.Navigate<EmbedPdfWebViewModel, EmbedPdfWebViewModelArgs>(new EmbedPdfWebViewModelArgs { Title = title, Url = filePath });
        }

        private async Task MostrarEnlacePdfAndroid(byte[] rawdoc, string name, string title)
        {
            var _permissionsService = Mvx.IoCProvider.Resolve<IPermissionsService>()!;
            var _pdfService = Mvx.IoCProvider.Resolve<IPdfService>()!;
            // If the permission check fails, nothing is shown and no error is raised, so the
            // caller still marks the document read.
            if (_permissionsService != null && _permissionsService.CheckPermissions())
            {
                var filePath = _fileService.SaveDocument(rawdoc, name);
                var pdfArgs = new EmbedPdfWebViewModelArgs { Title = title, Url = filePath };
                await _navigationService.Navigate<EmbedPdfWebViewModel, EmbedPdfWebViewModelArgs>(pdfArgs);

            }

        }

        public IMvxAsyncCommand ShowMensajeEstasSeguroCommand
        {
            get
            {
                // No can-execute delegate is given, so the command is always enabled.
                return showMensajeEstasSeguroCommand ??= new MvxAsyncCommand(ExecuteShowMensajeEstasSeguroCommand);
            }
        }

        private async Task ExecuteShowMensajeEstasSeguroCommand()
        {
            // Declining the dialog does nothing; only a confirmed dialog cancels onboarding.
            if (await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedSharedText("EstasSeguroDescripcion"), GetLocalizedSharedText("EstasSeguro"), GetLocalizedSharedText("Salir"), GetLocalizedSharedText("Cancelar")))
            {
                try
                {
                IOnboardingManager _onBoardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>()!;
                // The current state is fetched only to get the contact's document number for the
                // audit event.
                var estadoOnBoarding = await Mvx.IoCProvider.Resolve<IOnboardingManager>()!.GetEstado();
                // The audit call is not awaited; its task is handed to LogExceptions and the flow
                // moves on.
                Mvx.IoCProvider.Resolve<IEventoManager>()!.RegistrarEventoOnboarding(EventoAuditoriaEnum.LOGUOUT_CLIENTE, "", estadoOnBoarding.Contacto.NumeroDocumento, "").LogExceptions();
                // If cancelling throws, the navigation to the public home is skipped and the error
                // handler runs instead.
                await _onBoardingManager.CancelarProceso();
                RequestNavigateToHomePublica(false);
                }
                catch (Exception ex)
                {
                    await HandleTalvotixError(ex, false);
                }
            }
        }

        public override async Task OnBackNavigation()
        {
            // The system back action shows the same exit confirmation rather than simply leaving
            // the screen.
            await ExecuteShowMensajeEstasSeguroCommand();
        }


        public bool DescargadosTodosLosDocumentos
        {
            get { return descargadosTodosLosDocumentos; }
            set { SetProperty(ref descargadosTodosLosDocumentos, value); }
        }


        public IMvxAsyncCommand AyudaCommand
        {
            get
            {
                return _ayudaCommand ??= new MvxAsyncCommand(async () =>
                {
                    await ExecuteAyudaCommand();
                });
            }
        }

        private async Task ExecuteAyudaCommand()
        {
            try
            {
                await _navigationService.Navigate<OnBoardingAyudaViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
    }
}

/*
 * Shows the precontractual onboarding documents, tracks which ones the user has opened, and allows
 * confirming only once every document is read. Initialize takes the informative message from the
 * navigation argument or a localized default, then loads the list from IOnboardingManager. Opening
 * a document through IDocumentManager marks it Leido and re-checks ConfirmarCommand. Once every
 * document is read, the download-all option becomes visible and usable. Download-all saves each
 * file through IMediaStorageService on Android; on other platforms it writes the files to the
 * cache directory and opens the share sheet. Confirming logs an audit event, signs the documents
 * and moves to the SMS signature step. Exit and back share a confirmation dialog that cancels the
 * process.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Auditoria;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Storage;
using MimeTypes;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The navigation argument. If MensajeInformativo is null or empty, Initialize uses the
    /// localized default instead.
    /// </summary>
    public class OnBoardingDocumentacionPrecontractualViewModelArgs
    {
        public string MensajeInformativo { get; set; }
    }
    public class OnBoardingDocumentacionPrecontractualViewModel : BaseViewModel<OnBoardingDocumentacionPrecontractualViewModelArgs>
    {
        readonly IPlatformFileService _platformFileService;
        readonly IFileService _fileService;
        readonly IOnboardingManager _onBoardingManager;
        readonly IDocumentManager _documentManager;
        readonly IEventoManager _eventoManager;

        /// <summary>
        /// Null until LoadDocumentos sets it. Both download and confirm can-execute checks test for
        /// null before reading it.
        /// </summary>
        IEnumerable<DocumentoOnBoardingViewModel> _listadoDocumentos = default;
        IMvxAsyncCommand<DocumentoOnBoardingViewModel>? _seleccionarDocumentoCommand;
        bool _descargarTodosLosDocumentosVisible;

        IMvxAsyncCommand? _descargarTodosLosDocumentosCommand;
        IMvxAsyncCommand? _confirmarCommand;
        IMvxAsyncCommand? showMensajeEstasSeguroCommand;
        IMvxAsyncCommand? _ayudaCommand;

        string mensajeInformativo;

        /// <summary>
        /// Dependencies come in through the constructor. The exception is IMediaStorageService,
        /// which is resolved from the container only when downloading on Android.
        /// </summary>
        public OnBoardingDocumentacionPrecontractualViewModel(IPlatformFileService platformFileService, IFileService fileService, IDocumentManager documentManager, IOnboardingManager onBoardingManager, IEventoManager eventoManager)
        {
            _platformFileService = platformFileService;
            _fileService = fileService;
            _documentManager = documentManager;
            _onBoardingManager = onBoardingManager;
            _eventoManager = eventoManager;
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusyDocumento covers the load. Any failure, including one in LoadDocumentos,
                // goes to HandleTalvotixError, and the finally block still clears the flag.
                IsBusyDocumento = true;
                Title = GetLocalizedText("Title");

                // A null InputParameter and an empty message both lead to the localized default.
                if (!String.IsNullOrEmpty(InputParameter?.MensajeInformativo))
                {
                    MensajeInformativo = InputParameter?.MensajeInformativo;
                }
                else
                {
                    MensajeInformativo = GetLocalizedText("MensajeInformativo");
                }

                await LoadDocumentos();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation");
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        public IEnumerable<DocumentoOnBoardingViewModel> ListadoDocumentos
        {
            get => _listadoDocumentos;
            // Each assignment re-checks DescargarTodosLosDocumentosCommand, because its CanExecute
            // needs a non-null list. The cast works because the getter always builds an
            // MvxAsyncCommand.
            private set
            {
                SetProperty(ref _listadoDocumentos, value);
                ((MvxAsyncCommand)DescargarTodosLosDocumentosCommand).RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand<DocumentoOnBoardingViewModel> SeleccionarDocumentoCommand
        {
            get
            {
                // The command is disabled for a null parameter. The final false turns off
                // concurrent runs, so a second open cannot start while one is in progress.
                _seleccionarDocumentoCommand = _seleccionarDocumentoCommand ?? new MvxAsyncCommand<DocumentoOnBoardingViewModel>(async (DocumentoOnBoardingViewModel documento) => await ExecuteSeleccionarDocumentoCommand(documento),
                                                                                                    (DocumentoOnBoardingViewModel documento) => CanExecuteSeleccionarDocumentoCommand(documento),
                                                                                                    false);
                return _seleccionarDocumentoCommand;
            }
        }

        private async Task ExecuteSeleccionarDocumentoCommand(DocumentoOnBoardingViewModel documento)
        {
            try
            {
                IsBusyDocumento = true;

                // The file name joins today's date, written as ddMMyyyy with no separators, to the
                // document name. For example, a Nombre of doc.pdf becomes ddMMyyyy_doc.pdf with
                // the current day, month and year.
                await _documentManager.OpenPdf(documento.Documento, $"{DateTime.Now.ToString("ddMMyyyy")}_{documento.Nombre}", documento.Title);

                await Task.Delay(500);
                // Leido is set only after OpenPdf and the half-second delay finish without
                // throwing. A failed open therefore leaves the document unread and Confirmar
                // unchanged.
                documento.Leido = true;
                ((IMvxCommand)ConfirmarCommand).RaiseCanExecuteChanged();

                // Reading every document unlocks download-all. Nothing sets the flag back to
                // false, so it stays on for the life of this view model.
                if (ListadoDocumentos.All(doc => doc.Leido))
                {
                    DescargarTodosLosDocumentosVisible = true;
                    RaisePropertyChanged(nameof(DescargarTodosLosDocumentosVisible));
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }


        private bool CanExecuteSeleccionarDocumentoCommand(DocumentoOnBoardingViewModel documento)
        {
            return documento != null;
        }

        public bool DescargarTodosLosDocumentosVisible
        {
            get => _descargarTodosLosDocumentosVisible;
            private set
            {
                // Visibility is part of the download command's CanExecute, so each change makes
                // the command be queried again.
                SetProperty(ref _descargarTodosLosDocumentosVisible, value);
                ((MvxAsyncCommand)DescargarTodosLosDocumentosCommand).RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand DescargarTodosLosDocumentosCommand
        {
            get
            {
                _descargarTodosLosDocumentosCommand = _descargarTodosLosDocumentosCommand ?? new MvxAsyncCommand(async () => await ExecuteDescargarTodosLosDocumentosCommand(),
                                                                () => CanExecuteDescargarTodosLosDocumentosCommand(),
                                                                false);

                return _descargarTodosLosDocumentosCommand;
            }
        }

        private async Task ExecuteDescargarTodosLosDocumentosCommand()
        {
            try
            {
                IsBusyDocumento = true;

                // Android saves each document through the media storage service; other platforms
                // write the files to the cache and share them.
                if (App.IsAndroid())
                {
                    var mediaStorageService = Mvx.IoCProvider.Resolve<IMediaStorageService>();

                    // The loop runs on a pool thread and saves the documents one at a time in list
                    // order.
                    await Task.Run(async () =>
                    {
                        foreach (var item in ListadoDocumentos)
                        {
                            // The MIME type is looked up from the extension of Nombre, so a name
                            // with an unknown extension gets the library's default type.
                            await mediaStorageService.SaveDocumentAsync(item.Documento, MimeTypes.MimeTypeMap.GetMimeType(item.Nombre), item.Nombre);
                        }
                    });

                    // The alert follows the last save. It is not awaited, so the finally block
                    // clears IsBusyDocumento while the dialog is still open.
                    _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("MensajeDescargaDocumentosPdf"), GetLocalizedSharedText("TituloDescargaDocumentosPdf"), "OK");
                }
                else
                {
                    await Task.Run(async () =>
                    {
                        var paths = new List<string>();

                        foreach (var documento in ListadoDocumentos)
                        {
                            // Files are named by Nombre alone. Two documents with the same name
                            // share one path, and the later write replaces the earlier file.
                            var path = Path.Combine(FileSystem.CacheDirectory, documento.Nombre);
                            File.WriteAllBytes(path, documento.Documento);
                            paths.Add(path);
                        }

                        // The writes run on the pool thread, and the share request is sent to the
                        // main thread because it starts platform UI.
                        await InvokeOnMainThreadAsync(async () =>
                        {
                            await Share.RequestAsync(new ShareMultipleFilesRequest
                            {
                                Title = GetLocalizedSharedText("TituloDescargaDocumentosPdf"),
                                Files = paths.Select(f => new ShareFile(f)).ToList(),
                            });
                        }, true);
                    });
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteDescargarTodosLosDocumentosCommand()
        {
            // True only when the list exists and every document has been read; the visibility flag
            // is what holds the all-read state here.
            return ListadoDocumentos != null && DescargarTodosLosDocumentosVisible;
        }

        public IMvxAsyncCommand ConfirmarCommand
        {
            get
            {
                _confirmarCommand = _confirmarCommand ?? new MvxAsyncCommand(async () => await ExecuteConfirmarCommand(),
                                                                                () => CanExecuteConfirmarCommand(),
                                                                                false);
                return _confirmarCommand;
            }
        }

        private async Task ExecuteConfirmarCommand()
        {
            try
            {
                IsBusy = true;

                var estado = await Mvx.IoCProvider.Resolve<IOnboardingManager>().GetEstado();
                // The audit call is not awaited; its task goes to LogExceptions and confirmation
                // continues.
                _eventoManager.RegistrarEventoOnboarding(EventoAuditoriaEnum.OnboardingClickBotonFirmaRepresentaSurperAppEUI, "", estado.Contacto!.NumeroDocumento!).LogExceptions();

                await _onBoardingManager.FirmarDocumentacionPrecontractuales();
                // The SMS signature step opens only after FirmarDocumentacionPrecontractuales
                // completes.
                await _navigationService.Navigate<OnBoardingDocumentacionFirmaSmsViewModel>();
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, any failure here, including from GetEstado, leads to
                // the error view model with a fixed localized message instead of
                // HandleTalvotixError.
                var message = GetLocalizedSharedText($"MensajeErrorFalloReconocimientoHost");
                var parameters = new OnBoardingSobreMiFalloBaseViewModelArgs()
                {
                    ErrorMessage = message
                };
                await _navigationService.Navigate<OnBoardingSobreMiErrorServicioReconocimientoViewModel, OnBoardingSobreMiFalloBaseViewModelArgs>(parameters);
            }
            finally
            {
                IsBusy = false;
            }
        }


        private bool CanExecuteConfirmarCommand()
        {
            // The empty check is needed because All returns true for an empty sequence, so an
            // empty list would otherwise enable confirming. With three documents and two read the
            // result is false; with all three read it is true.
            if (ListadoDocumentos == null || ListadoDocumentos.Count() == 0)
            {
                return false;
            }

            return ListadoDocumentos.All(doc => doc.Leido);
        }

        private async Task LoadDocumentos()
        {
            // The list is assigned through the property so that the download command's state is
            // refreshed along with the change notification.
            ListadoDocumentos = await _onBoardingManager.GetDocumentosPrecontractuales();
        }

        public IMvxAsyncCommand ShowMensajeEstasSeguroCommand
        {
            get
            {
                showMensajeEstasSeguroCommand = showMensajeEstasSeguroCommand ?? new MvxAsyncCommand(ExecuteShowMensajeEstasSeguroCommand);
                return showMensajeEstasSeguroCommand;
            }
        }

        private async Task ExecuteShowMensajeEstasSeguroCommand()
        {
            var result = await _navigationService.ShowConfirmationCustomDialogAsync(GetLocalizedSharedText("EstasSeguroDescripcion"),
                                                                             GetLocalizedSharedText("EstasSeguro"),
                                                                             GetLocalizedSharedText("Salir"),
                                                                             GetLocalizedSharedText("Cancelar"), false, false);

            // Only a true result from the dialog goes on; otherwise the user stays on the list.
            if (result)
            {
                try
                {
                IOnboardingManager _onBoardingManager = Mvx.IoCProvider.Resolve<IOnboardingManager>();

                var estado = await Mvx.IoCProvider.Resolve<IOnboardingManager>().GetEstado();
                IEventoManager _eventoManager = Mvx.IoCProvider.Resolve<IEventoManager>();
                // The audit event is logged before CancelarProceso, and it is not awaited.
                _eventoManager.RegistrarEventoOnboarding(EventoAuditoriaEnum.OnboardingRealizarAccionOtro, "", estado.Contacto!.NumeroDocumento!).LogExceptions();

                await _onBoardingManager.CancelarProceso();
                // Reached only when CancelarProceso completes. An exception from the state read or
                // from cancelling goes to the error handler, and the user stays here.
                RequestNavigateToHomePublica();
                }
                catch (Exception ex)
                {
                    await HandleTalvotixError(ex, false, "Client Operation");
                }
            }
        }

        public IMvxAsyncCommand AyudaCommand
        {
            get
            {
                _ayudaCommand = _ayudaCommand ?? new MvxAsyncCommand(async () => await ExecuteAyudaCommand());
                return _ayudaCommand;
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
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }

        /// <summary>
        /// Back navigation shows the same exit confirmation instead of leaving directly.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await ExecuteShowMensajeEstasSeguroCommand();
        }


        /// <summary>
        /// Set in Initialize from the argument or the default. The setter is public, so other code
        /// can replace the message.
        /// </summary>
        public string MensajeInformativo
        {
            get => mensajeInformativo;
            set => SetProperty(ref mensajeInformativo, value);
        }
    }
}

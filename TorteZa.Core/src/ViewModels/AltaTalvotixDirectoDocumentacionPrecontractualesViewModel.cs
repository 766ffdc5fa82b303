/*
 * Shows the precontractual documents fetched from the direct-onboarding manager, makes the user
 * open each one, then allows a bulk download and a move to the signing screen. Opening a document
 * marks it read and re-checks ConfirmarCommand. When every document is read, the download flag
 * turns on, and that enables DescargarTodosLosDocumentosCommand. On Android each file is saved
 * through the media storage service. On other platforms the files are written to the cache
 * directory and handed to the system share sheet.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Services;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Storage;
using MimeTypes;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Localization;

namespace TorteZa.Core.ViewModels
{
    public class AltaTalvotixDirectoDocumentacionPrecontractualesViewModel : BaseReturnableWizardViewModel<AltaTalvotixDirectoDocumentacionPrecontractualesViewModelArgs>
    {
        private readonly IPlatformFileService _platformFileService;
        private readonly IDocumentManager _documentManager;
        private readonly IAltaTalvotixDirectoManager _altaTalvotixDirectoManager;
        private IEnumerable<DocumentoOnBoardingViewModel> _listadoDocumentos;
        private IMvxAsyncCommand<DocumentoOnBoardingViewModel> _seleccionarDocumentoCommand;
        private bool _descargarTodosLosDocumentosVisible;
        private IMvxAsyncCommand _descargarTodosLosDocumentosCommand;
        private IMvxAsyncCommand _confirmarCommand;

        public AltaTalvotixDirectoDocumentacionPrecontractualesViewModel()
        {
            _platformFileService = Mvx.IoCProvider.Resolve<IPlatformFileService>();
            _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
            _altaTalvotixDirectoManager = Mvx.IoCProvider.Resolve<IAltaTalvotixDirectoManager>();
        }

        /// <summary>
        /// Sets the base wizard's checkpoint flag to true for this screen; what the flag does is
        /// decided by the base class.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // IsBusy is set inside the try so the finally clears it even when loading throws.
                IsBusy = true;
                Title = GetLocalizedText("Title");
                CargandoStr = GetLocalizedText("CargandoLento");
                // If this call throws, control jumps to the catch and the analytics state below is
                // never tracked.
                ListadoDocumentos = await _altaTalvotixDirectoManager.DocumentosPrecontractuales();
                AltaIBDVerContratoFlat();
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
        /// Returns null instead of a data layer, because this screen sends its tracking state
        /// itself through AltaIBDVerContratoFlat during Initialize.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer() => null;
        public IEnumerable<DocumentoOnBoardingViewModel> ListadoDocumentos
        {
            get => _listadoDocumentos;
            private set
            {
                SetProperty(ref _listadoDocumentos, value);
                // The download command's predicate reads this list, so its CanExecute has to be
                // raised again whenever the list is replaced.
                DescargarTodosLosDocumentosCommand.RaiseCanExecuteChanged();
            }
        }
        public IMvxAsyncCommand<DocumentoOnBoardingViewModel> SeleccionarDocumentoCommand => _seleccionarDocumentoCommand ??= new MvxAsyncCommand<DocumentoOnBoardingViewModel>(
            async documento =>
            {
                await ExecuteSeleccionarDocumentoCommand(documento);
            },
            documento => CanExecuteSeleccionarDocumentoCommand(documento)
        );

        private async Task ExecuteSeleccionarDocumentoCommand(DocumentoOnBoardingViewModel documento)
        {
            try
            {
                // The suggested file name is the current day, month and four-digit year with no
                // separators, then an underscore and the document's Nombre.
                await _documentManager.OpenPdf(documento.Documento, DateTime.Now.ToString("ddMMyyyy") + "_" + documento.Nombre, documento.Title);
                // Leido is set only after OpenPdf returns and the 500 ms pause ends, so a failure
                // while opening leaves the document unread.
                await Task.Delay(500);
                documento.Leido = true;
                ConfirmarCommand.RaiseCanExecuteChanged();
                // The flag is only ever turned on, here, after the last unread document is opened,
                // and nothing shown turns it off again.
                if (ListadoDocumentos.All(doc => doc.Leido))
                {
                    DescargarTodosLosDocumentosVisible = true;
                    RaisePropertyChanged(nameof(DescargarTodosLosDocumentosVisible));
                }
                // The state returned by GetEstado is not used here.
                await _altaTalvotixDirectoManager.GetEstado();
            }
            catch (Exception ex)
            {
                // Errors here pass false to HandleTalvotixError, unlike the load in Initialize,
                // which uses its default.
                await HandleTalvotixError(ex, false);
            }
        }

        /// <summary>
        /// Only a null argument blocks selection.
        /// </summary>
        private bool CanExecuteSeleccionarDocumentoCommand(DocumentoOnBoardingViewModel documento) => documento != null;

        public bool DescargarTodosLosDocumentosVisible
        {
            get => _descargarTodosLosDocumentosVisible;
            private set
            {
                SetProperty(ref _descargarTodosLosDocumentosVisible, value);
                DescargarTodosLosDocumentosCommand.RaiseCanExecuteChanged();
            }
        }
        public IMvxAsyncCommand DescargarTodosLosDocumentosCommand => _descargarTodosLosDocumentosCommand ??= new MvxAsyncCommand(
            async () =>
            {
                await ExecuteDescargarTodosLosDocumentosCommand();
            },
            () => CanExecuteDescargarTodosLosDocumentosCommand()
        );

        private async Task ExecuteDescargarTodosLosDocumentosCommand()
        {
            try
            {
                IsBusy = true;
                // Android saves into shared media storage; every other platform goes through the
                // share sheet.
                if (App.IsAndroid())
                {
                    var mediaStorageService = Mvx.IoCProvider.Resolve<IMediaStorageService>();
                    // Documents are saved one after another on a worker thread, and the alert
                    // appears only after all the saves finish.
                    await Task.Run(async () =>
                    {
                        foreach (var documentoPdf in ListadoDocumentos)
                        {
                            await mediaStorageService.SaveDocumentAsync(documentoPdf.Documento, MimeTypeMap.GetMimeType(documentoPdf.Nombre), documentoPdf.Nombre);
                        }
                    });
                    _navigationService.ShowAlertDialogAsync(GetLocalizedSharedText("MensajeDescargaDocumentosPdf"), GetLocalizedSharedText("TituloDescargaDocumentosPdf"), "OK");
                }
                else
                {
                    await Task.Run(async () =>
                    {
                        var paths = new List<string>();
                        foreach (var documentoPdf in ListadoDocumentos)
                        {
                            // Each file is named by Nombre, so two documents with the same Nombre
                            // write to one path and the later one overwrites the earlier, while
                            // that path is still listed twice.
                            var path = Path.Combine(FileSystem.CacheDirectory, documentoPdf.Nombre);
                            File.WriteAllBytes(path, documentoPdf.Documento);
                            paths.Add(path);
                        }
                        // The share request is sent back to the main thread once all files are
                        // written.
                        await this.InvokeOnMainThreadAsync(async () =>
                        {
                            var shareFilesRequest = new ShareMultipleFilesRequest
                            {
                                Title = GetLocalizedSharedText("TituloDescargaDocumentosPdf"),
                                Files = paths.Select(f => new ShareFile(f)).ToList()
                            };
                            await Share.RequestAsync(shareFilesRequest);
                        });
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
        /// Download needs a loaded list and the all-read flag, so it stays disabled until every
        /// document has been opened.
        /// </summary>
        private bool CanExecuteDescargarTodosLosDocumentosCommand() => ListadoDocumentos != null && DescargarTodosLosDocumentosVisible;

        public IMvxAsyncCommand ConfirmarCommand => _confirmarCommand ??= new MvxAsyncCommand(
            async () =>
            {
                await ExecuteConfirmarCommand();
            },
            () => CanExecuteConfirmarCommand()
        );

        private async Task ExecuteConfirmarCommand()
        {
            try
            {
                IsBusy = true;
                // Flat is passed on to the signing screen and is null when there is no
                // InputParameter.
                var args = new AltaTalvotixDirectoDocumentacionPrecontractualesFirmaViewModelArgs()
                {
                    Flat = InputParameter?.Flat
                };
                await _navigationService.Navigate<AltaTalvotixDirectoDocumentacionPrecontractualesFirmaViewModel, AltaTalvotixDirectoDocumentacionPrecontractualesFirmaViewModelArgs>(args);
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

        private bool CanExecuteConfirmarCommand()
        {
            // The empty check matters because All on an empty sequence returns true, which would
            // otherwise let the user confirm with no documents.
            if (ListadoDocumentos == null || ListadoDocumentos.Count() == 0)
            {
                return false;
            }
            return ListadoDocumentos.All(doc => doc.Leido);
        }

        /// <summary>
        /// Records analytics state for step 4 of the direct-onboarding process; a missing
        /// TransactionId is sent as an empty string in the event but as null in the transaction
        /// field.
        /// </summary>
        private void AltaIBDVerContratoFlat()
        {
            TrackState(new DataLayerBuilder()
            .WithSubsections("talvotix directo", "alta", "4 ver contrato", "", "", "")
            .WithProcessType("talvotix directo")
            .WithProcessName("alta")
            .WithProductName("talvotix directo")
            .WithTransactionID(InputParameter?.Flat?.TransactionId)
            .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
            .WithProcessStep("4")
            .WithProcessStatus("en curso")
            .WithEvent(4, InputParameter?.Flat?.TransactionId ?? "")
            .Build());
        }
    }
}

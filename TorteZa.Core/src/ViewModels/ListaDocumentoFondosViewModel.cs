/*
 * Lists the fund documents passed in on navigation and opens the chosen one as a PDF. Initialize
 * copies the title and documents from the argument and points every document's select command at
 * one shared MostrarDocumentoCommand. That command builds a Uri from the document URL, derives a
 * file name and calls AbrirEnlacePdf, which downloads through IDocumentManager and branches by
 * platform. IsBusy is on during the download, and errors go to HandleTalvotixError.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Services;
using MvvmCross;
using TorteZa.Core.Helpers;
using System.Collections.Generic;
using MvvmCross.Commands;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using System.IO;

namespace TorteZa.Core.ViewModels
{
    public class ListaDocumentoFondosViewModelArgs
    {
        public string Title {get; set;}
        public IEnumerable<DocumentoFondoViewModel> Documentos {get; set;}
    }

    public class ListaDocumentoFondosViewModel:BaseViewModel<ListaDocumentoFondosViewModelArgs>
    {
        readonly IDocumentManager _documentManager;
        private  IEnumerable<DocumentoFondoViewModel> _documentos;
        private IMvxAsyncCommand<DocumentoFondoViewModel> _mostrarDocumentoCommand;

        public ListaDocumentoFondosViewModel(IDocumentManager documentManager)
        {
            _documentManager=documentManager;
        }

        public override void Prepare(ListaDocumentoFondosViewModelArgs parameter)
        {
            base.Prepare(parameter);
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy=true;
                Title=InputParameter.Title;
                // With no documents the list becomes an empty collection, so the view always binds
                // to a non-null sequence.
                if(InputParameter.Documentos!=null)
                {
                    Documentos=InputParameter.Documentos;
                    foreach(var documento in Documentos)
                    {
                        // All rows share one command instance, so selecting any document runs
                        // ExecuteMostrarDocumentoCommand with that row as the parameter.
                        documento.SeleccionarDocumentoCommand=MostrarDocumentoCommand;
                    }
                }
                else
                {
                    Documentos= new List<DocumentoFondoViewModel>();
                }
            }
            catch(Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy=false;
            }
        }

        #region Properties
        public IEnumerable<DocumentoFondoViewModel> Documentos
        {
            get {return _documentos;}
            private set {SetProperty(ref _documentos,value);}
        }
        #endregion

        #region Commands

        /// <summary>
        /// Created on first access through ??= and reused afterwards; a row is executable only when
        /// CanExecuteMostrarDocumentoCommand accepts it.
        /// </summary>
        public IMvxAsyncCommand<DocumentoFondoViewModel>MostrarDocumentoCommand=>_mostrarDocumentoCommand??=new MvxAsyncCommand<DocumentoFondoViewModel>(async documento=>await ExecuteMostrarDocumentoCommand(documento),documento=>CanExecuteMostrarDocumentoCommand(documento));

        private async Task ExecuteMostrarDocumentoCommand(DocumentoFondoViewModel documento)
        {
            try
            {
                // new Uri throws for a relative or malformed URL, and the catch below hands that
                // exception to HandleTalvotixError.
                Uri uri=new Uri(documento.URL);
                // Takes the last path segment and drops any query: a path ending in
                // /docs/folleto.pdf with ?v=2 gives folleto.pdf.
                var filename=Path.GetFileName(uri.LocalPath);
                await AbrirEnlacePdf(uri, filename);
            }
            catch(Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteMostrarDocumentoCommand(DocumentoFondoViewModel documento)
        {
            // A null document or an empty URL disables the command.
            return documento!=null && !string.IsNullOrEmpty(documento.URL);
        }
        #endregion

        #region Métodos privados
        private async Task AbrirEnlacePdf(Uri uri, string filename)
        {
            try
            {
                IsBusy=true;
                // Android is tested first; on any other platform that is not iOS nothing opens,
                // and IsBusy is just reset.
                if(App.IsAndroid())
                {
                    await MostrarEnlacePdfAndroid(uri, filename);
                }
                else
                {
                    if(App.IsiOS())
                    {
                        await MostrarEnlacePdfIOS(uri, filename);
                    }
                }
            }
            catch(Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy=false;
            }
        }

        private async Task MostrarEnlacePdfIOS(Uri url, string name)
        {
            var path= await _documentManager.DownloadFile(url.AbsoluteUri, name);
            // The local path is wrapped in a Uri, so the internal web view receives an absolute
            // file URI rather than a bare path.
            Navigate(Title, TipoAccion.InternalWeb, new Uri(path).AbsoluteUri);
        }

        private async Task MostrarEnlacePdfAndroid(Uri url, string name)
        {
            var permissionService=Mvx.IoCProvider.Resolve<IPermissionsService>();
            var pdfService=Mvx.IoCProvider.Resolve<IPdfService>();
            // If the permission service does not resolve or CheckPermissions returns false,
            // nothing is downloaded or shown.
            if(permissionService!=null && permissionService.CheckPermissions())
            {
                var path= await _documentManager.DownloadFile(url.AbsoluteUri, name);
                // Unlike the iOS branch, the Android viewer receives the raw downloaded path.
                var args = new EmbedPdfWebViewModelArgs { Title = Title, Url = path };
                await _navigationService.Navigate<EmbedPdfWebViewModel, EmbedPdfWebViewModelArgs>(args);
            }
        }
        #endregion
    }
}

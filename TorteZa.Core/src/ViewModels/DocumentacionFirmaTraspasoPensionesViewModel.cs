/*
 * Holds bindable state for a document-signing step: a set of documents, a command to open one of
 * them, and two flags for accepting conditions. Each setter goes through SetProperty, so bound
 * views are notified of changes.
 */
using System.Collections.Generic;

using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

using TorteZa.Core.Services;

namespace TorteZa.Core.ViewModels
{
    public class DocumentacionFirmaTraspasoPensionesViewModel : ParcialBaseViewModel
    {
        private IEnumerable<UrlDocument> _documentos;

        public IEnumerable<UrlDocument> Documentos
        {
            get { return _documentos; }
            set
            {
                SetProperty(ref _documentos, value);
            }
        }

        private IMvxAsyncCommand<UrlDocument> _abrirDocumentoCommand;

        public IMvxAsyncCommand<UrlDocument> AbrirDocumentoCommand
        {
            get { return _abrirDocumentoCommand; }
            // Only code in the same assembly can assign the command or the enabled flag.
            internal set
            {
                SetProperty(ref _abrirDocumentoCommand, value);
            }
        }

        private bool _condicionesAceptadasEnabled;

        public bool CondicionesAceptadasEnabled
        {
            get { return _condicionesAceptadasEnabled; }
            internal set
            {
                SetProperty(ref _condicionesAceptadasEnabled, value);
            }
        }

        private bool _condicionesAceptadas;

        public bool CondicionesAceptadas
        {
            get { return _condicionesAceptadas; }
            // Only this class can change the accepted flag; outside code can only read it.
            private set
            {
                SetProperty(ref _condicionesAceptadas, value);
            }
        }
    }
}

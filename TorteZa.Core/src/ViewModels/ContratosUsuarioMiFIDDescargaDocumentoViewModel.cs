/*
 * Gives the screen a localized title and a bindable downloaded flag that a cached command sets to
 * true. Initialize raises IsBusy while the title is read. Failures there go to HandleTalvotixError
 * with true as the second argument, while the command passes none.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
        /// <summary>
        /// Holds only a flag saying the document was downloaded; running the command sets it, and
        /// nothing in this class clears it.
        /// </summary>
        public class ContratosUsuarioMiFIDDescargaDocumentoViewModel : BaseViewModel
        {
            private bool documentoDescargado;
            public ContratosUsuarioMiFIDDescargaDocumentoViewModel()
            {

            }

            public override async Task Initialize()
            {
                await base.Initialize();

                try
                {
                    IsBusy = true;
                    this.Title = GetLocalizedText("Title");
                }
                catch (Exception ex)
                {
                   await HandleTalvotixError(ex, true);
                }
                finally
                {
                    // Runs in finally, so the busy indicator is cleared even when the title lookup
                    // throws.
                    IsBusy = false;
                }
            }

            public bool DocumentoDescargado
            {
                get { return documentoDescargado; }
                // SetProperty raises a change notification only when the value differs, so setting
                // true again notifies nothing.
                set { SetProperty(ref documentoDescargado, value); }
            }

            private IMvxAsyncCommand _descargarDocumentoCommand;
            /// <summary>
            /// Built on first read and then cached, so every binding gets the same command
            /// instance.
            /// </summary>
            public IMvxAsyncCommand DescargarDocumentoCommand => 
                _descargarDocumentoCommand ?? (_descargarDocumentoCommand = new MvxAsyncCommand(
                    async () => { await ExecuteDescargarDocumentoCommand(); },
                    () => CanExecuteDescargarDocumentoCommand()));

            private async Task ExecuteDescargarDocumentoCommand()
            {
                try
                {
                    // Only the flag changes here; no file is fetched in this method.
                    DocumentoDescargado = true;
                }
                catch (Exception ex)
                {
                    await HandleTalvotixError(ex);
                }
            }

            /// <summary>
            /// Always true, so the command is never disabled and can run repeatedly.
            /// </summary>
            private bool CanExecuteDescargarDocumentoCommand()
            {
                return true;
            }
        }
    }

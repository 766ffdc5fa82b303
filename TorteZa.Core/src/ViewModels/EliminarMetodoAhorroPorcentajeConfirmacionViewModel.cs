/*
 * Shows the result screen after a percentage-saving removal and returns the user to the finance
 * screen. Initialize copies HasError from the arguments and picks either the success texts or the
 * error texts for title and description. Back, VolverCommand and CerrarCommand all navigate to
 * MisFinanzasViewModel with the goals tab selected. The download command fetches the operation's
 * receipt and opens it as a PDF.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Filled by the percentage signing step. IdOperacion is the start response's operation id and
    /// is needed for the receipt download; after a failed start, only HasError is set.
    /// </summary>
    public class EliminarMetodoAhorroPorcentajeConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }
        public string IdOperacion { get; set; }
        public bool HasError { get; set; }
    }
    public class EliminarMetodoAhorroPorcentajeConfirmacionViewModel : BaseWizardViewModel<EliminarMetodoAhorroPorcentajeConfirmacionViewModelArgs>
    {
        public override bool OcultarToolbarInferior => true;
        /// <summary>
        /// Back does not return to the signing step. It goes to the finance screen with the goals
        /// tab selected, the same as VolverCommand and CerrarCommand.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            try
            {
                var args = new MisFinanzasViewModelArgs
                {
                    TabMetaSeleccionado = true
                };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        public EliminarMetodoAhorroPorcentajeConfirmacionViewModel()
        {
        }
        /// <summary>
        /// After a one-second busy wait, copies HasError and chooses the Titulo and Descripcion
        /// keys or their Error variants. Failures go to HandleTalvotixError with true.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                await Task.Delay(1000);
                HasError = InputParameter.HasError;
                if (!HasError)
                {
                    Titulo = GetLocalizedText("Titulo");
                    Descripcion = GetLocalizedText("Descripcion");
                }
                else
                {

                    Titulo = GetLocalizedText("TituloError");
                    Descripcion = GetLocalizedText("DescripcionError");
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private IMvxAsyncCommand _volverCommand;
        public IMvxAsyncCommand VolverCommand => _volverCommand ?? (_volverCommand = new MvxAsyncCommand(ExecuteVolverCommand, CanExecuteVolverCommand));
        private async Task ExecuteVolverCommand()
        {
            try
            {
                var args = new MisFinanzasViewModelArgs
                {
                    TabMetaSeleccionado = true
                };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteVolverCommand()
        {
            // The command is always enabled.
            return true;
        }

        private IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(ExecuteCerrarCommand));
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                var args = new MisFinanzasViewModelArgs
                {
                    TabMetaSeleccionado = true
                };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private IMvxAsyncCommand descargarAnexoCommand;

        public IMvxAsyncCommand DescargarAnexoCommand => descargarAnexoCommand ?? (descargarAnexoCommand = new MvxAsyncCommand(ExecuteDescargarAnexoCommand));

        /// <summary>
        /// Uses IsBusyDocumento instead of IsBusy while downloading. IdOperacion must be a GUID
        /// string; a null or malformed value makes the Guid constructor throw, and the catch hands
        /// that to HandleTalvotixError.
        /// </summary>
        private async Task ExecuteDescargarAnexoCommand()
        {
            try
            {
                IsBusyDocumento = true;
                var _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
                var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                var response = await _operativasMetasManager.GetJustificanteEliminarAhorroPorcentual(new Guid(InputParameter.IdOperacion));
                // The file name is the service's document name, an underscore, the current local
                // date as two-digit day, two-digit month and four-digit year, then .pdf. For
                // example, a document named Justificante becomes Justificante_ followed by eight
                // digits and .pdf.
                await _documentManager.OpenPdf(response.Justificante, response.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", GetLocalizedText("Anexo"));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool hasError;

        /// <summary>
        /// Set once from the arguments in Initialize; it selects which texts were loaded.
        /// </summary>
        public bool HasError
        {
            get => hasError;
            set => SetProperty(ref hasError, value);
        }



        private string titulo;

        public string Titulo
        {
            get => titulo;
            set => SetProperty(ref titulo, value);
        }

        private string descripcion;

        public string Descripcion
        {
            get => descripcion;
            set => SetProperty(ref descripcion, value);
        }
    }
}

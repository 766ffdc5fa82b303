/*
 * Shows the result screen that EliminarMetodoAhorroRedondeoFirmaViewModel navigates to. Initialize
 * reads HasError from the arguments and picks one of two localized pairs of title and description.
 * VolverCommand, CerrarCommand and back navigation all leave by navigating to MisFinanzasViewModel
 * with TabMetaSeleccionado set. DescargarAnexoCommand resolves IOperativasMetasManager and
 * IDocumentManager from the MvvmCross container, fetches the justificante for
 * InputParameter.IdOperacion and opens it as a PDF whose name includes the date. Every failure
 * goes to HandleTalvotixError, and only Initialize passes true to it.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Managers;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class EliminarMetodoAhorroRedondeoConfirmacionViewModel : BaseWizardViewModel<EliminarMetodoAhorroRedondeoConfirmacionViewModelArgs>
    {
        private IMvxAsyncCommand _volverCommand;
        private IMvxAsyncCommand _cerrarCommand;
        #region PDF

        private IMvxAsyncCommand descargarAnexoCommand;

        #endregion

        #region Propiedades

        /// <summary>
        /// Backing fields for HasError, Titulo and Descripcion, written only through SetProperty so
        /// bound views receive change notifications.
        /// </summary>
        bool hasError;
        string titulo;
        string descripcion;

        public override bool OcultarToolbarInferior => true;

        #endregion

        #region Metodos

        #region Navigation
        /// <summary>
        /// Back navigation does the same as VolverCommand and CerrarCommand and sends errors to
        /// HandleTalvotixError with false, where Initialize passes true.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            try
            {
                MisFinanzasViewModelArgs args = new MisFinanzasViewModelArgs()
                {
                    TabMetaSeleccionado = true
                };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(args);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        #endregion

        public EliminarMetodoAhorroRedondeoConfirmacionViewModel()
        {
        }

        /// <summary>
        /// Base initialization runs first. IsBusy then stays set for a fixed second before
        /// InputParameter.HasError is read. A true value selects TituloError and DescripcionError,
        /// and false selects Titulo and Descripcion. The finally clears IsBusy even after an error
        /// has been handled.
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
        #endregion

        #region Comandos

        /// <summary>
        /// The command is created on first access and cached. The false argument forbids concurrent
        /// executions, so a second tap while navigation is pending does not start another run.
        /// </summary>
        public IMvxAsyncCommand VolverCommand => _volverCommand ?? (_volverCommand = new MvxAsyncCommand(ExecuteVolverCommand, CanExecuteVolverCommand, false));
        private async Task ExecuteVolverCommand()
        {
            try
            {
                MisFinanzasViewModelArgs args = new MisFinanzasViewModelArgs()
                {
                    TabMetaSeleccionado = true
                };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteVolverCommand()
        {
            return true;
        }

        /// <summary>
        /// With no can-execute predicate, Cerrar is available whenever it is not already running.
        /// </summary>
        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(ExecuteCerrarCommand, null, false));
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                MisFinanzasViewModelArgs args = new MisFinanzasViewModelArgs()
                {
                    TabMetaSeleccionado = true
                };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }



        public IMvxAsyncCommand DescargarAnexoCommand => descargarAnexoCommand ?? (descargarAnexoCommand = new MvxAsyncCommand(ExecuteDescargarAnexoCommand));
        private async Task ExecuteDescargarAnexoCommand()
        {
            try
            {
                // The download flags IsBusyDocumento rather than IsBusy, and the finally resets it
                // whether the fetch or the open fails.
                IsBusyDocumento = true;
                IOperativasMetasManager _operativasMetasManager = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
                // IdOperacion must be a Guid string. When the firma step arrives here with only
                // HasError set, IdOperacion is null, the Guid constructor throws, and the catch
                // reports the error.
                ObtenerJustificanteEliminacionRedondeoTarjetaResponse response = await _operativasMetasManager.ObtenerJustificanteEliminacionRedondeoTarjeta(new Guid(InputParameter.IdOperacion));

                IDocumentManager _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                // The file name is NombreDocumento, an underscore, the local date as eight digits
                // (ddMMyyyy), then .pdf. For example, Justificante becomes Justificante_ followed
                // by day, month and year digits.
                await _documentManager.OpenPdf(response.Justificante, response.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", GetLocalizedText("Anexo"));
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
        #endregion


        #region Propiedades

        /// <summary>
        /// Setting the value raises only the property change. CanExecuteVolverCommand always
        /// returns true, so no command needs to be re-evaluated here.
        /// </summary>
        public bool HasError
        {
            get => hasError;
            set
            {
                SetProperty(ref hasError, value);                
            }
        }

        public string Titulo
        {
            get => titulo;
            set { SetProperty(ref titulo, value); }
        }

        public string Descripcion
        {
            get => descripcion;
            set { SetProperty(ref descripcion, value); }
        }

        #endregion


    }
}

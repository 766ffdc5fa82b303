/*
 * Final confirmation screen of card contracting for one operation id. Initialize fetches the
 * receipt and saves it as a PDF whose path is exposed through Filepath. GuardarJustificanteCommand
 * fetches the receipt again and opens it, then records whether an Opinator page is available.
 * ViewAppeared uses that record to close the wizard and show the page. CerrarCommand checks for
 * the page, closes the wizard, shows the page if there is one, and then returns to the root view.
 * urlOpinator is written by ShouldShowOpinatorWebPage and read by ShowOpinatorWebPage, so the
 * check must run before the page is shown.
 */
using TorteZa.Core.JaltatixManagers.TrajetasContratacion;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for this screen: the contracting operation id and its data, forwarded unchanged to the
    /// summary screen.
    /// </summary>
    public class ContratarTarjetaConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public Guid IdOperacion { get; set; }

        public DatosOperacionContratacionTarjeta DatosOperacion { get; set; }
    }

    public class ContratarTarjetaConfirmacionViewModel : BaseReturnableWizardViewModel<ContratarTarjetaConfirmacionViewModelArgs>
    {

        #region Propiedades

        private IMvxAsyncCommand _guardarJustificanteCommand;
        /// <summary>
        /// Holds the path returned when Initialize saves the receipt. It stays null when no
        /// document came back.
        /// </summary>
        private string filepath;
        private IMvxAsyncCommand _verResumenCommand;
        private IMvxAsyncCommand _cerrarCommand;
        /// <summary>
        /// Last URL fetched by ShouldShowOpinatorWebPage. It is kept after a failed fetch, because
        /// the catch does not reset it.
        /// </summary>
        private string urlOpinator;
        /// <summary>
        /// Set after the receipt PDF is opened and consumed, then cleared, on the next
        /// ViewAppeared.
        /// </summary>
        private bool _pendingOpinator;

        #endregion

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        #region Ctr
        public ContratarTarjetaConfirmacionViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                var _tarjetaContratacionManager = Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>();
                var justificante = await _tarjetaContratacionManager.ObtenerJustificanteContratacionTarjeta(InputParameter.IdOperacion);
                var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                if(justificante !=null && justificante.Documento!=null)
                {                 
                    // The saved name is NombreDocumento plus ".pdf". For example, "Justificante"
                    // is saved as "Justificante.pdf".
                    Filepath = await _documentManager.SaveFileFromByteArray(justificante.Documento, justificante.NombreDocumento + ".pdf");
                }
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion

        #region GuardarJustificanteCommand

        public IMvxAsyncCommand GuardarJustificanteCommand => _guardarJustificanteCommand ??= new MvxAsyncCommand(
                        async () =>
                        {
                            await ExecuteGuardarJustificanteCommand();
                        },
                        CanExecuteGuardarJustificanteCommand);

        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                IsBusy = true;
                var _tarjetaContratacionManager = Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>();
                var justificante = await _tarjetaContratacionManager.ObtenerJustificanteContratacionTarjeta(InputParameter.IdOperacion);
                if (justificante != null && justificante.Documento != null)
                {
                    var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                    // The opened file name adds today's date as ddMMyyyy. For example,
                    // "Justificante" becomes "Justificante_" plus the eight date digits plus
                    // ".pdf".
                    await _documentManager.OpenPdf(
                                justificante.Documento,
                                justificante.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf",
                                justificante.NombreDocumento);
                    // Computed after the PDF viewer opens, so the Opinator page is shown only when
                    // this view appears again.
                    _pendingOpinator = await ShouldShowOpinatorWebPage();
                }
                else
                {
                    // A receipt without a document shows its RejectedMessage in an error alert
                    // instead.
                    await _navigationService.ShowAlertDialogAsync(justificante.RejectedMessage, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                }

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

        private bool CanExecuteGuardarJustificanteCommand()
        {
            return true;
        }
        #endregion

        public string Filepath
        {
            get => filepath;
            set => SetProperty(ref filepath, value);
        }

        #region VerResumenCommand   

        /// <summary>
        /// CanExecuteVerResumenCommand always returns true, so the summary is always reachable from
        /// here.
        /// </summary>
        public IMvxAsyncCommand VerResumenCommand => _verResumenCommand ??= new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteVerResumenCommand();
                },
                CanExecuteVerResumenCommand);

        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // IdOperacion is read without a null check, unlike Flat and DatosOperacion.
                var args = new ContratarTarjetaResumenViewModelArgs()
                {
                    Flat = InputParameter?.Flat,
                    IdOperacion = InputParameter.IdOperacion,
                    DatosOperacion = InputParameter?.DatosOperacion
                };

                await _navigationService.Navigate<ContratarTarjetaResumenViewModel, ContratarTarjetaResumenViewModelArgs>(args);

            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }

        private bool CanExecuteVerResumenCommand()
        {
            return true;
        }
        #endregion

        #region CerrarCommand

        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ??= new MvxAsyncCommand(
            async () =>
            {
                await ExecuteCerrarCommand();
            });

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // The URL is fetched first because ShowOpinatorWebPage reads urlOpinator. The root
                // view hint is applied whether or not the page was shown.
                var showOpinator = await ShouldShowOpinatorWebPage();

                await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));

                if (showOpinator)
                {
                    await ShowOpinatorWebPage();
                }

                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private async Task<bool> ShouldShowOpinatorWebPage()
        {
            try
            {
                var _tarjetasContratacionManager = Mvx.IoCProvider.Resolve<ITarjetaContratacionManager>();
                // On failure the error is reported and the method falls through, using whatever
                // urlOpinator already held.
                urlOpinator = await _tarjetasContratacionManager.GetOpinatorUrl();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }

            // A null or empty URL means there is no page to show.
            return !string.IsNullOrEmpty(urlOpinator);
        }

        /// <summary>
        /// Navega al webpage de opinator. Debe invocarse <b>después</b> de haber cerrado el
        /// wizard.
        /// </summary>
        private async Task ShowOpinatorWebPage()
        {
            try
            {
                var titulo = Title;
                var url = urlOpinator;
                // Navigate is not awaited. The page opens as an internal web view titled with this
                // screen's Title.
                Navigate(titulo, TipoAccion.InternalWeb, url);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        public override async void ViewAppeared()
        {
            base.ViewAppeared();

            if (_pendingOpinator)
            {
                // Cleared before any await, so a second appearance during the close cannot show
                // the page twice.
                _pendingOpinator = false;
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
                await ShowOpinatorWebPage();
            }
        }

        #endregion
        
    }
}

/*
 * Shows the outcome of a completed fund purchase and gives access to its receipt. Initialize
 * resolves IFondosManager and requests the receipt for the operation in InputParameter. It keeps
 * the response in justificante, saves its bytes through IDocumentManager and exposes the saved
 * path as Filepath. GuardarJustificanteCommand then opens the stored receipt as a PDF,
 * VerResumenCommand moves on to the purchase summary with the same input values, and CerrarCommand
 * goes back through OnBackNavigation.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Identifies the purchase. IdOperacion and CompraFondo.NumeroCuenta key the receipt request,
    /// and all three values are forwarded to the summary screen.
    /// </summary>
    public class CompraFondoInversionConfirmacionViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        public string TransactionID { get; set; }
        public FondoInversionOperacionItemViewModel CompraFondo { get; set; }
    }

    public class CompraFondoInversionConfirmacionViewModel : BaseReturnableWizardViewModel<CompraFondoInversionConfirmacionViewModelArgs>
    {
        /// <summary>
        /// Receipt response set by Initialize. It stays null if the request throws, which
        /// GuardarJustificanteCommand checks before opening it.
        /// </summary>
        private GetJustificanteResponse justificante;

        #region GuardarJustificanteCommand

        private IMvxAsyncCommand _guardarJustificanteCommand;
        public IMvxAsyncCommand GuardarJustificanteCommand
        {
            get
            {
                return _guardarJustificanteCommand ??= new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteGuardarJustificanteCommand();
                    },
                    () =>
                    {
                        return CanExecuteGuardarJustificanteCommand();
                    });
            }
        }

        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                // The file name joins the receipt's Nombre with the current date in ddMMyyyy form.
                // When there is no receipt content, an error alert is shown instead.
                if (justificante != null && justificante.Justificante != null)
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(justificante?.Justificante, $"{justificante?.Nombre}_{DateTime.Now:ddMMyyyy}.pdf", justificante?.Nombre);
                else await NavigationServiceExtension.ShowAlertDialogAsync(_navigationService, "MensajeError", GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteGuardarJustificanteCommand()
        {
            return true;
        }
        #endregion

        #region VerResumenCommand

        private IMvxAsyncCommand _verResumenCommand;
        public IMvxAsyncCommand VerResumenCommand
        {
            get
            {
                return _verResumenCommand ??= new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteVerResumenCommand();
                    },
                    () =>
                    {
                        return CanExecuteVerResumenCommand();
                    });
            }
        }

        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // The summary receives the same operation id, transaction id and purchase item
                // that this screen was opened with.
                var args = new CompraFondoInversionResumenViewModelArgs()
                {
                    IdOperacion = InputParameter.IdOperacion,
                    TransactionID = InputParameter.TransactionID,
                    CompraFondo = InputParameter.CompraFondo,
                };

                await _navigationService.Navigate<CompraFondoInversionResumenViewModel, CompraFondoInversionResumenViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteVerResumenCommand()
        {
            return true;
        }
        #endregion

        public override Task OnBackNavigation()
        {
            return base.OnBackNavigation();            
        }

        #region CerrarCommand

        private IMvxAsyncCommand cerrarCommand;

        public IMvxAsyncCommand CerrarCommand => cerrarCommand ?? (
        cerrarCommand = new MvxAsyncCommand(
            async () =>
            {
                await ExecuteCerrarCommand();
            }));

        private async Task ExecuteCerrarCommand()
        {
            // Closing is the same as going back, and OnBackNavigation here only delegates to the
            // base class.
            await OnBackNavigation();           
        }
        #endregion

        private string filepath;
        /// <summary>
        /// Path returned when Initialize saved the receipt bytes. It is null until that save
        /// completes.
        /// </summary>
        public string Filepath
        {
            get { return filepath; }
            set { SetProperty(ref filepath, value); }
        }

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");


                var _fondosManager = Mvx.IoCProvider.Resolve<IFondosManager>();

                // The receipt is requested for the purchase's account as a subscription
                // (Suscripción) with action Alta.
                var request = new GetJustificanteRequest()
                {
                    IdOperacion = InputParameter.IdOperacion,
                    Cuenta = InputParameter.CompraFondo.NumeroCuenta,
                    TipoOperacion = TipoOperacionFondos.Suscripción,
                    Accion = TipoAccionFondo.Alta
                };

                var result = await _fondosManager.ObtenerJustificante(request);
                justificante = result;
                this.Filepath = await Mvx.IoCProvider.Resolve<IDocumentManager>().SaveFileFromByteArray(justificante.Justificante, justificante.Nombre);
            }
            catch (Exception ex)
            {
                // Initialize passes true to the error handler, while the command handlers use its
                // default.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }
    }
}

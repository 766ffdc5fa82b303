/*
 * Shows the receipt screen that follows a mobile top-up paid by card. Initialize fetches the
 * receipt for the operation id passed in by the previous step and writes it to a PDF file whose
 * path is exposed as Filepath. The commands then open that receipt, go to a summary screen, or
 * reset navigation to the root view. The save-receipt command asks ITarjetasRecargaMovilManager
 * for the receipt again instead of reading Filepath, so opening it does not depend on Initialize
 * having stored a file. Cancel and back both run the same return-to-root command, so this screen
 * never steps back into the wizard.
 */
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.RecargaMovil;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for this screen. IdOperacion selects the receipt to fetch, and the remaining fields
    /// are only forwarded to the summary screen.
    /// </summary>
    public class RecargarTelefonoConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public TarjetasItemViewModel TarjetaOrigen { get; set; }
        public Guid IdOperacion { get; set; }
        public string NombreContacto { get; set; }
        public string NumeroContacto { get; set; }
        public string NombreOperadora { get; set; }
        public AmountViewModel Importe { get; set; }
    }

    public class RecargarTelefonoConfirmacionViewModel : BaseReturnableWizardViewModel<RecargarTelefonoConfirmacionViewModelArgs>
    {
        /// <summary>
        /// Set to false here, while RecargarTelefonoDetalleViewModel sets it to true; the base
        /// wizard class decides what the flag changes.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        /// <summary>
        /// Backing field for Filepath; it stays null until Initialize has saved a receipt.
        /// </summary>
        private string filepath;

        /// <summary>
        /// Runs the base initialization first, then loads and stores the receipt. IsBusy is cleared
        /// in finally, so the busy indicator goes away on success, on a missing receipt and on
        /// error alike.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                var comprobanteResponse = await Mvx.IoCProvider.Resolve<ITarjetasRecargaMovilManager>().ObtenerJustificanteRecargaMovilTarjeta(this.InputParameter.IdOperacion);
                IDocumentManager documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                // A null response or null receipt bytes is not treated as an error: no file is
                // written and Filepath keeps its previous value.
                if (comprobanteResponse != null && comprobanteResponse.Justificante != null)
                {
                    // The file name is NombreJustificante plus ".pdf". Assigning through the
                    // property runs SetProperty, so bound views are told about the new path.
                    this.Filepath = await documentManager.SaveFileFromByteArray(comprobanteResponse.Justificante, comprobanteResponse.NombreJustificante + ".pdf");
                }

            }
            catch (Exception ex)
            {
                // Passes true as the second argument, unlike the three commands, which pass false.
                await HandleTalvotixError(ex, true, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string Filepath
        {
            get => filepath;
            set => SetProperty(ref filepath, value);
        }

        private IMvxAsyncCommand _guardarJustificanteCommand;
        public IMvxAsyncCommand GuardarJustificanteCommand
        {
            get
            {
                // Created on first read and cached, so every binding gets the same command
                // instance; its can-execute delegate always returns true.
                return _guardarJustificanteCommand ?? (_guardarJustificanteCommand = new MvxAsyncCommand(
                   async () => { await ExecuteGuardarJustificanteCommand(); },
                   () => { return CanExecuteGuardarJustificanteCommand(); }));
            }
        }

        /// <summary>
        /// Fetches the receipt again and opens it as a PDF named NombreJustificante, an underscore
        /// and today's date as day, month and four-digit year with no separators. When no receipt
        /// bytes come back, an alert is shown instead. IsBusyDocumento, not IsBusy, marks this
        /// work, so the screen-wide busy state is untouched.
        /// </summary>
        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                IsBusyDocumento = true;
                var comprobanteResponse = await Mvx.IoCProvider.Resolve<ITarjetasRecargaMovilManager>().ObtenerJustificanteRecargaMovilTarjeta(this.InputParameter.IdOperacion);
                if (comprobanteResponse != null && comprobanteResponse.Justificante != null)
                {
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(comprobanteResponse.Justificante, comprobanteResponse.NombreJustificante + "_" + System.DateTime.Now.ToString("ddMMyyyy") + ".pdf", comprobanteResponse.NombreJustificante);
                }
                else
                {
                    await _navigationService.ShowAlertDialogAsync("MensajeError", GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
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

        private bool CanExecuteGuardarJustificanteCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _volverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                return _volverAInicioCommand ?? (_volverAInicioCommand = new MvxAsyncCommand(
                   async () => { await ExecuteVolverAInicioCommand(); },
                   () => { return CanExecuteVolverAInicioCommand(); }));
            }
        }

        /// <summary>
        /// Resets navigation to the root view without animation; OnCancelRequested and
        /// OnBackNavigation both end up here.
        /// </summary>
        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }
        private IMvxAsyncCommand _verResumenCommand;
        public IMvxAsyncCommand VerResumenCommand
        {
            get
            {
                return _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(
                   async () => { await ExecuteVerResumenCommand(); },
                   () => { return CanExecuteVerResumenCommand(); }));
            }
        }

        /// <summary>
        /// Copies this screen's input into the summary screen's arguments, including Flat, which is
        /// inherited from BaseViewModelArgs. The null-conditional reads give null fields rather
        /// than an exception when no input was supplied.
        /// </summary>
        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                var mvxParameters = new RecargarTelefonoResumenViewModelArgs
                {
                    TarjetaOrigen = this.InputParameter?.TarjetaOrigen,
                    NombreContacto = this.InputParameter?.NombreContacto,
                    NumeroContacto = this.InputParameter?.NumeroContacto,
                    NombreOperadora = this.InputParameter?.NombreOperadora,
                    Importe = this.InputParameter?.Importe,
                    Flat = this.InputParameter?.Flat
                };

                await _navigationService.Navigate<RecargarTelefonoResumenViewModel, RecargarTelefonoResumenViewModelArgs>(mvxParameters);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }

        private bool CanExecuteVerResumenCommand()
        {
            return true;
        }

        /// <summary>
        /// Goes to the root view without any confirmation and always reports the cancel as handled
        /// by returning true.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync();
            return true;
        }

        public override async Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync();
        }
    }
}

/*
 * Drives the final screen of a card transfer once the operation exists. Initialize fetches the
 * receipt for InputParameter.IdOperacion, saves it as a PDF and stores the path in Filepath. It
 * also builds NombreDocumento, which the save-receipt command reuses later, so Initialize has to
 * run before that command. The commands fetch the receipt again and open it, open the summary
 * screen with the same transfer data and report it to analytics, or return to the root view. Back
 * and cancel both return to the root view without asking.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Managers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace TorteZa.Core.ViewModels
{
    public class TraspasosTarjetasDesdeTarjetaConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        public CuentasTarjetasItemViewModel ProductoDestino { get; internal set; }
        public TarjetasItemViewModel ProductoOrigen { get; internal set; }
        public AmountViewModel Importe { get; internal set; }
        public decimal? Comision { get; internal set; }
        public string Concepto { get; set; } 
    }

    public class TraspasosTarjetasDesdeTarjetaConfirmacionViewModel : BaseReturnableWizardViewModel<TraspasosTarjetasDesdeTarjetaConfirmacionViewModelArgs>
    {

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;


        /// <summary>
        /// Filled in Initialize from the two product types; it stays null if Initialize throws
        /// before reaching that assignment, and the receipt file name then starts with the
        /// underscore.
        /// </summary>
        private string NombreDocumento;
        public TraspasosTarjetasDesdeTarjetaConfirmacionViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                var justificanteManager = Mvx.IoCProvider.Resolve<ITarjetasTraspasosManager>();
                var justificanteResponse = (await justificanteManager.GetJustificanteOperacionTraspasoTarjeta(InputParameter.IdOperacion));

                var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

                // Both enum names are lowercased, so a destination of TipoProducto.CUENTA adds
                // "cuenta" as the last word.
                NombreDocumento = "Traspaso " + InputParameter.ProductoOrigen.Tipo.ToString().ToLower() + " " + InputParameter.ProductoDestino.TipoProducto.ToString().ToLower();
                
                // Filepath is set only when the receipt bytes exist; otherwise it stays null and
                // no message is shown.
                if (justificanteResponse != null && justificanteResponse.Justificante != null)
                {
                    Filepath = await documentManager.SaveFileFromByteArray(justificanteResponse.Justificante, NombreDocumento + ".pdf");
                }
            }
            catch (Exception ex)
            {
                // Any failure while loading goes to HandleTalvotixError with true, the same flag
                // every Initialize in these screens passes.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                // Runs after success or failure, so the busy indicator is cleared either way.
                IsBusy = false;
            }
        }

        private string filepath;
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
                return _guardarJustificanteCommand ?? (_guardarJustificanteCommand = new MvxAsyncCommand(async () => await ExecuteGuardarJustificanteCommand(), () => CanExecuteGuardarJustificanteCommand()));
            }
        }
        /// <summary>
        /// Fetches the receipt again instead of reading the file saved at Filepath. It then opens
        /// it under NombreDocumento plus an underscore and eight digits for today in day, month,
        /// four-digit year order. When the response carries no receipt, it shows RejectedMessage in
        /// an error alert instead. It uses IsBusyDocumento rather than IsBusy for its busy state.
        /// </summary>
        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                IsBusyDocumento = true;

                var justificanteManager = Mvx.IoCProvider.Resolve<ITarjetasTraspasosManager>();
                var justificanteResponse = (await justificanteManager.GetJustificanteOperacionTraspasoTarjeta(InputParameter.IdOperacion));

                if (justificanteResponse != null && justificanteResponse.Justificante != null)
                {
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(justificanteResponse.Justificante, NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", NombreDocumento);
                }
                else
                {
                    await _navigationService.ShowAlertDialogAsync(justificanteResponse.RejectedMessage, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                }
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

        private bool CanExecuteGuardarJustificanteCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _verResumenCommand;
        public IMvxAsyncCommand VerResumenCommand
        {
            get
            {
                return _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(async () => await ExecuteVerResumenCommand(), () => CanExecuteVerResumenCommand()));
            }
        }
        /// <summary>
        /// Copies the transfer data into the summary screen's arguments, including the analytics
        /// Flat inherited from the base arguments; the null-conditional reads leave each field null
        /// if InputParameter is null.
        /// </summary>
        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                var args = new TraspasosTarjetasDesdeTarjetaResumenViewModelArgs
                {
                    ProductoOrigen = InputParameter?.ProductoOrigen,
                    ProductoDestino = InputParameter?.ProductoDestino,
                    Importe = InputParameter?.Importe,
                    Concepto = InputParameter?.Concepto,
                    Comision = InputParameter?.Comision,
                    Flat = InputParameter?.Flat
                };
                await _navigationService.Navigate<TraspasosTarjetasDesdeTarjetaResumenViewModel, TraspasosTarjetasDesdeTarjetaResumenViewModelArgs>(args);
                // Runs only after Navigate has completed without throwing, so a failed navigation
                // records no summary state.
                RegistrarResumen();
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

        private IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                return _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(async () => await ExecuteCerrarCommand(), () => CanExecuteCerrarCommand()));
            }
        }
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }
        private bool CanExecuteCerrarCommand()
        {
            return true;
        }

        /// <summary>
        /// Back navigation shows no confirmation and goes straight to the root view, the same as
        /// CerrarCommand.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }

        public override async Task<bool> OnCancelRequested()
        {
            // Returns whatever ChangePresentation reports, with no confirmation dialog first.
            return await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }

        /// <summary>
        /// Returns null; this screen sends its analytics through TrackState in RegistrarResumen
        /// instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        /// <summary>
        /// Sends the summary state only when Flat is present. Subsections are tarjetas, the process
        /// name, resumen and an empty fourth, and the product and process fields come from Flat.
        /// </summary>
        private void RegistrarResumen()
        {
            if ((InputParameter?.Flat != null))
            {
                TrackState(new DataLayerBuilder()
                   .WithSubsections("tarjetas", InputParameter?.Flat?.ProcessName, "resumen", "")
                   .WithProductType("tarjetas")
                   .WithProductName(InputParameter?.Flat?.ProductName)
                   .WithProductCode(InputParameter?.Flat?.ProductCode)
                   .WithTransactionID(InputParameter?.Flat?.TransactionId)
                   .WithProcessType("operativa cliente")
                   .WithProcessName(InputParameter?.Flat?.ProcessName)
                   .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                   .Build());
            }

        }
    }
}

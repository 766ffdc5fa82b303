/*
 * Shows the final step of a transfer from an account to a card, after the operation already
 * exists. Initialize fetches the receipt for InputParameter.IdOperacion, builds a document name
 * from the account and card types and saves the receipt bytes to a local PDF whose path is exposed
 * through Filepath. The save command fetches the receipt again and opens it under a date-stamped
 * name. The summary command forwards the transfer data to the summary screen and then records an
 * analytics state. Close, back and cancel all return to the root view without asking.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for the confirmation step; IdOperacion selects the operation whose receipt is
    /// requested, and the properties with internal setters can only be filled from inside this
    /// assembly.
    /// </summary>
    public class TraspasosTarjetasDesdeCuentaConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        public CuentaItemViewModel CuentaSeleccionada { get; internal set; }
        public TarjetasItemViewModel TarjetaSeleccionada { get; internal set; }
        public AmountViewModel Importe { get; internal set; }
        public decimal? Comision { get; internal set; }
        public string Concepto { get; set; }
    }

    public class TraspasosTarjetasDesdeCuentaConfirmacionViewModel : BaseReturnableWizardViewModel<TraspasosTarjetasDesdeCuentaConfirmacionViewModelArgs>
    {
        /// <summary>
        /// Base name for the receipt, set in Initialize and reused by the save command; it stays
        /// null if Initialize fails before the name is built, for example when the receipt request
        /// throws.
        /// </summary>
        private string NombreDocumento = null!;

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public TraspasosTarjetasDesdeCuentaConfirmacionViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                // IsBusy covers both the receipt download and the file save, and the finally block
                // clears it whether they succeed or fail.
                IsBusy = true;

                Title = GetLocalizedText("Title");

                var getJustificanteOperacionTraspasoTarjetaResponse = await Mvx.IoCProvider.Resolve<ITarjetasTraspasosManager>().GetJustificanteOperacionTraspasoTarjeta(InputParameter.IdOperacion);
                var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

                // The name is built from the lowercased ToString of both type values: an account
                // type that prints as A and a card type that prints as B yield "Traspaso a b".
                NombreDocumento = "Traspaso " + InputParameter.CuentaSeleccionada.Tipo.ToString().ToLower()
                                + " " + InputParameter.TarjetaSeleccionada.Tipo.ToString().ToLower();

                // A missing response or missing receipt leaves Filepath null, so no file is saved
                // and no error is raised at this point.
                if (getJustificanteOperacionTraspasoTarjetaResponse != null
                    && getJustificanteOperacionTraspasoTarjetaResponse.Justificante != null)
                {
                    // The saved file uses the undated name plus .pdf, while the save command opens
                    // a copy whose name has the date appended.
                    Filepath = await _documentManager.SaveFileFromByteArray(getJustificanteOperacionTraspasoTarjetaResponse.Justificante, NombreDocumento + ".pdf");
                }
            }
            catch (Exception ex)
            {
                // Failures while fetching or saving go to the shared error handler with its
                // default second argument, whereas the commands pass false.
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Path of the locally saved receipt; SetProperty raises the change notification, so bound
        /// views pick it up when Initialize finishes.
        /// </summary>
        string? _Filepath;
        public string? Filepath
        {
            get => _Filepath;
            set => SetProperty(ref _Filepath, value, nameof(Filepath));
        }

        private IMvxAsyncCommand? _guardarJustificanteCommand;
        public IMvxAsyncCommand GuardarJustificanteCommand
        {
            get
            {
                // The command is created on first access and cached, so every binding shares one
                // instance; its CanExecute always returns true.
                _guardarJustificanteCommand = _guardarJustificanteCommand ?? new MvxAsyncCommand(async () => await ExecuteGuardarJustificanteCommand(),
                                                                            () => CanExecuteGuardarJustificanteCommand());
                return _guardarJustificanteCommand;
            }
        }

        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                // IsBusyDocumento is a separate flag from IsBusy, so the document action reports
                // its own progress.
                IsBusyDocumento = true;

                // The receipt is requested again instead of being read from the file saved in
                // Initialize, so this path still works when that save produced no Filepath.
                var getJustificanteOperacionTraspasoTarjetaResponse = await Mvx.IoCProvider.Resolve<ITarjetasTraspasosManager>().GetJustificanteOperacionTraspasoTarjeta(InputParameter.IdOperacion);

                if (getJustificanteOperacionTraspasoTarjetaResponse != null
                    && getJustificanteOperacionTraspasoTarjetaResponse.Justificante != null)
                {
                    var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

                    // The file name appends the current local date as ddMMyyyy, with a two-digit
                    // day and month and a four-digit year and no separators, so "Traspaso a b"
                    // becomes "Traspaso a b_DDMMYYYY.pdf"; the undated name is passed as the
                    // document title.
                    await _documentManager.OpenPdf(getJustificanteOperacionTraspasoTarjetaResponse.Justificante, NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", NombreDocumento);
                }
                else
                {
                    // When no receipt came back, the response's RejectedMessage is shown in an
                    // alert whose title and button texts come from the shared localized strings.
                    await _navigationService.ShowAlertDialogAsync(getJustificanteOperacionTraspasoTarjetaResponse.RejectedMessage, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                }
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

        private bool CanExecuteGuardarJustificanteCommand()
        {
            return true;
        }

        private IMvxAsyncCommand? _verResumenCommand;
        public IMvxAsyncCommand VerResumenCommand
        {
            get
            {
                _verResumenCommand = _verResumenCommand ?? new MvxAsyncCommand(async () => await ExecuteVerResumenCommand(),
                                                                            () => CanExecuteVerResumenCommand());
                return _verResumenCommand;
            }
        }

        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // Copies the transfer data into the summary screen's arguments; Flat is not
                // copied.
                var viewModelArg = new TraspasosTarjetasDesdeCuentaResumenViewModelArgs()
                {
                    CuentaSeleccionada = InputParameter?.CuentaSeleccionada!,
                    TarjetaSeleccionada = InputParameter?.TarjetaSeleccionada!,
                    Importe = InputParameter?.Importe!,
                    Concepto = InputParameter?.Concepto!
                };

                if (InputParameter?.Comision != null)
                {
                    viewModelArg.Comision = InputParameter?.Comision;
                }

                await _navigationService.Navigate<TraspasosTarjetasDesdeCuentaResumenViewModel, TraspasosTarjetasDesdeCuentaResumenViewModelArgs>(viewModelArg);

                // The analytics state is recorded only after Navigate returns, and it is skipped
                // if navigation throws, because the exception jumps straight to the catch.
                RegistrarResumen();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteVerResumenCommand()
        {
            return true;
        }

        private IMvxAsyncCommand? _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                _cerrarCommand = _cerrarCommand ?? new MvxAsyncCommand(async () => await ExecuteCerrarCommand(),
                                                                            () => CanExecuteCerrarCommand());
                return _cerrarCommand;
            }
        }

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // Closing resets navigation to the root view through a presentation hint instead
                // of stepping back through earlier wizard screens.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteCerrarCommand()
        {
            return true;
        }

        /// <summary>
        /// Back navigation ends at the root, like CerrarCommand, so the user cannot return to
        /// earlier wizard steps from here.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }

        /// <summary>
        /// Cancel returns the result of the root presentation change with no confirmation prompt,
        /// unlike the detail step, which asks first.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            return await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }

        /// <summary>
        /// Returns null; tracking for this screen is sent through the explicit TrackState call in
        /// RegistrarResumen.
        /// </summary>
        public override Dictionary<string, string>? GenerarDataLayer()
        {
            return null;
        }

        private void RegistrarResumen()
        {
            // Tracking is skipped entirely when no Flat data was passed in.
            if (InputParameter?.Flat != null)
            {
                // The subsection path is "tarjetas", the process name and "resumen", with the
                // remaining three levels left empty.
                TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                   .WithSubsections("tarjetas", InputParameter?.Flat?.ProcessName, "resumen", "", "", "")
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

/*
 * Shows the confirmation of a card limit change. On initialization it fetches the operation's
 * receipt by id and names it after the card type. It saves the receipt as a PDF and exposes the
 * saved path in Filepath. Commands reopen the receipt for viewing, open the summary screen with
 * the same operation data, or close the flow back to the root. Back navigation and cancel also go
 * to the root. Errors are passed to HandleTalvotixError with false.
 */
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using MvvmCross;
using MvvmCross.Commands;
using System.Collections.Generic;
using System.Threading.Tasks;
using System;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Carries the finished operation to this screen. IdOperacion is used to fetch the receipt; the
    /// date text, the card and the three limit values are forwarded unchanged to the summary
    /// screen.
    /// </summary>
    public class ModificarLimitesConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public Guid IdOperacion { get; set; }
        public string FechaOperacion { get; set; }

        public TarjetasItemViewModel TarjetaSeleccionada { get; set; }

        public LimiteTarjetaCredito LimiteMensualCredito { get; set; }
        public LimiteTarjetaCompras LimiteComprasDiarias { get; set; }
        public LimiteTarjetaCajeros LimiteDisposicionEnCajeros { get; set; }

    }

    public class ModificarLimitesConfirmacionViewModel : BaseReturnableWizardViewModel<ModificarLimitesConfirmacionViewModelArgs>
    {
        #region Constructor

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        /// <summary>
        /// Set in Initialize and reused by GuardarJustificanteCommand. If the receipt request in
        /// Initialize throws, it stays null, and the save command's file name shrinks to the
        /// underscore and date.
        /// </summary>
        private string NombreDocumento;
        public ModificarLimitesConfirmacionViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The receipt is requested before the name is built, so a failed request leaves
                // NombreDocumento unset.
                GetJustificanteOperacionTarjetaResponse justificante = await Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>().GetJustificanteCambioLimites(InputParameter.IdOperacion);
                // The file name is built from the card type in lower case, such as "Cambio de
                // límites credito" for a value Credito. Both InputParameter and
                // TarjetaSeleccionada must be non-null, or the exception goes to
                // HandleTalvotixError.
                NombreDocumento = $"Cambio de límites {InputParameter.TarjetaSeleccionada.Tipo.ToString().ToLower()}";
                // With no response or no receipt bytes, nothing is saved, Filepath stays null and
                // no message is shown here.
                if (justificante != null && justificante.Justificante != null)
                {
                    // The path returned by the document manager is stored so the view can bind to
                    // it.
                    Filepath =             await Mvx.IoCProvider.Resolve<IDocumentManager>().SaveFileFromByteArray(justificante.Justificante, NombreDocumento + ".pdf");
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        #endregion

        #region Properties
        public string Filepath
        {
            get => filepath; set
            {
                SetProperty(ref filepath, value);
            }
        }
        private string filepath;
        #endregion

        #region Commands
        private IMvxAsyncCommand _guardarJustificanteCommand;
        public IMvxAsyncCommand GuardarJustificanteCommand
        {
            get
            {
                _guardarJustificanteCommand = _guardarJustificanteCommand ?? new MvxAsyncCommand(ExecuteGuardarJustificanteCommand, CanExecuteGuardarJustificanteCommand);
                return _guardarJustificanteCommand;
            }
        }

        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                IsBusyDocumento = true;
                // The receipt is fetched again rather than reused from Initialize. The opened file
                // name appends the current day as ddMMyyyy to NombreDocumento, for example "Cambio
                // de límites credito_" followed by eight digits.
                GetJustificanteOperacionTarjetaResponse justificante = await Mvx.IoCProvider.Resolve<ITarjetasOperatoriaManager>().GetJustificanteCambioLimites(InputParameter.IdOperacion);
                if (justificante != null && justificante.Justificante != null)
                {
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(
                    justificante.Justificante, $"{NombreDocumento}_{DateTime.Now.ToString("ddMMyyyy")}.pdf", NombreDocumento);
                }
                else
                {
                    // When no receipt bytes come back, the service's rejection text is shown under
                    // the shared error title.
                    await _navigationService.ShowAlertDialogAsync(justificante.RejectedMessage,
                    GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                // A separate flag, IsBusyDocumento, tracks the document load, so IsBusy is not
                // touched by this command.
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
                _verResumenCommand = _verResumenCommand ?? new MvxAsyncCommand(ExecuteVerResumenCommand, CanExecuteVerResumenCommand);
                return _verResumenCommand;
            }
        }

        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // The id becomes a string for NumOperacion and the rest is forwarded as received;
                // with InputParameter null, every field is null.
                ModificarLimitesResumenViewModelArgs viewModelArgs = new ModificarLimitesResumenViewModelArgs
                {
                    NumOperacion = InputParameter?.IdOperacion.ToString(),
                    FechaOperacion = InputParameter?.FechaOperacion,
                    TarjetaSeleccionada = InputParameter?.TarjetaSeleccionada,
                    LimiteMensualCredito = InputParameter?.LimiteMensualCredito,
                    LimiteComprasDiarias = InputParameter?.LimiteComprasDiarias,
                    LimiteDisposicionEnCajeros = InputParameter?.LimiteDisposicionEnCajeros

                };
                await _navigationService.Navigate<ModificarLimitesResumenViewModel, ModificarLimitesResumenViewModelArgs>(viewModelArgs);
                // Tracking runs after Navigate returns and is skipped if navigation throws.
                RegistrarResumenAdobe();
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


        private IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                _cerrarCommand = _cerrarCommand ?? new MvxAsyncCommand(ExecuteCerrarCommand, CanExecuteCerrarCommand);
                return _cerrarCommand;
            }
        }

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // The same RootViewPresentationHint(false) is used by back navigation and cancel,
                // so all three exits leave the flow the same way.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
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
        #endregion
        /// <summary>
        /// Back goes to the root rather than to the previous wizard step.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
        }

        public override async Task<bool> OnCancelRequested()
        {
            // The local function only wraps the root navigation; its result becomes the cancel
            // outcome.
            Task<bool> goAwayMethod()
            {
                return _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            };

            return await goAwayMethod();
        }

        /// <summary>
        /// No data layer through this hook; the summary state is sent from RegistrarResumenAdobe.
        /// </summary>
        public override Dictionary<string, string>? GenerarDataLayer()
        {
            return null;
        }        

        private void RegistrarResumenAdobe()
        {
            // Records the summary step when VerResumenCommand runs. ProductCode is left empty, and
            // product name, transaction id and origin come from the incoming flat data.
            TrackState(new DataLayerBuilder()
                .WithSubsections("tarjetas", "modificar limites tarjeta", "resumen", "", "", "")
                .WithProductType("tarjetas")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductCode("")
                .WithProcessType("operativa cliente")
                .WithProcessName("modificar limites tarjeta")
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build());
        }

    }


}

/*
 * Final confirmation screen of the tax payment wizard. On initialization it builds a description,
 * masking the chosen account's IBAN when the payment is set up as a direct debit. It then fetches
 * the payment receipt for InputParameter.IdOperacion and saves its PDF bytes locally, exposing the
 * path as Filepath. The save command fetches the receipt again by the same operation id and opens
 * it as a PDF with a date-stamped name. The summary command copies the wizard data into summary
 * arguments and navigates there, while cancel and back both run the go-to-start command, so
 * neither returns to the earlier wizard steps.
 */
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;
using TorteZa.Core.Managers;
using TorteZa.Core.Converters;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Impuestos;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Every value this screen shows or forwards is read from InputParameter.
    /// </summary>
    public class PagoImpuestosConfirmacionViewModel : BaseReturnableWizardViewModel<PagoImpuestosConfirmacionViewModelArgs>
    {
        private string _descripcion;
        private IMvxAsyncCommand _guardarJustificanteCommand;
        private string filepath;
        private IMvxAsyncCommand _verResumenCommand;
        private IMvxAsyncCommand _irAInicioCommand;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public PagoImpuestosConfirmacionViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The direct-debit text is a format string whose placeholder receives the masked
                // IBAN from OfuscarNumero; a plain payment uses a fixed localized text.
                if (InputParameter.DomiciliarPago)
                {
                    Descripcion = string.Format(GetLocalizedText("DescripcionDomiciliada"), StringToShortOfuscadoCuentaConverter.OfuscarNumero(InputParameter?.CuentaSeleccionada?.Iban));
                }
                else
                {
                    Descripcion = GetLocalizedText("Descripcion");
                }

                //Obtenemos justificante para mostrarlo al usuario.
                var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                // The receipt is loaded during Initialize so a local file path exists before the
                // user acts on the screen.
                var justificante = await Mvx.IoCProvider.Resolve<IImpuestosManager>().GetJustificantePagoTasasTributosRecibos(InputParameter.IdOperacion);

                // A null result, or a result without bytes, leaves Filepath unset and shows no
                // alert at this point.
                if (justificante != null)
                {
                    if (justificante.Justificante != null)
                    {
                        // Only the Justificante bytes are written, under Nombre plus ".pdf"; for
                        // example, a Nombre of "recibo" is saved as "recibo.pdf".
                        Filepath = await _documentManager.SaveFileFromByteArray(justificante.Justificante, justificante.Nombre + ".pdf");
                    }
                }
            }
            catch (Exception ex)
            {
                // The second argument is navigateBack, as named in the command handlers. A failure
                // while loading this screen asks the handler to navigate back, whereas command
                // failures below pass false and keep the user here.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                // Runs after both success and failure, so the busy indicator never stays on.
                IsBusy = false;
            }
        }

        public string Descripcion
        {
            get => _descripcion;
            set => SetProperty(ref _descripcion, value);
        }

        public IMvxAsyncCommand GuardarJustificanteCommand => _guardarJustificanteCommand ?? (_guardarJustificanteCommand = new MvxAsyncCommand(async () => await ExecuteGuardarJustificanteCommand(), () => CanExecuteGuardarJustificanteCommand()));

        /// <summary>
        /// Fetches the receipt afresh rather than reusing Filepath. It then hands the bytes to
        /// OpenPdf under a name made of Nombre, an underscore, today's date as ddMMyyyy and ".pdf",
        /// with Nombre alone passed as the third argument.
        /// </summary>
        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                // Uses IsBusyDocumento instead of IsBusy, so the document indicator is kept apart
                // from the screen's loading state.
                IsBusyDocumento = true;

                //Obtenemos justificante para mostrarlo al usuario.
                var justificante = await Mvx.IoCProvider.Resolve<IImpuestosManager>().GetJustificantePagoTasasTributosRecibos(InputParameter.IdOperacion);

                if (justificante != null && justificante.Justificante != null)
                {
                    var _documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

                    await _documentManager.OpenPdf(justificante.Justificante, justificante.Nombre + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", justificante.Nombre);
                }
                else
                {
                    // When the result carries no PDF bytes, its RejectedMessage becomes the alert
                    // body under the localized error title.
                    await _navigationService.ShowAlertDialogAsync(justificante.RejectedMessage, GetLocalizedText("TitleError"), GetLocalizedSharedText("Ok"));
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        /// <summary>
        /// Always true, so the command never disables the save button.
        /// </summary>
        private bool CanExecuteGuardarJustificanteCommand()
        {
            return true;
        }

        /// <summary>
        /// Holds the path returned by SaveFileFromByteArray in Initialize; it stays null when no
        /// receipt bytes arrived.
        /// </summary>
        public string Filepath
        {
            get => filepath;
            set => SetProperty(ref filepath, value);
        }


        public IMvxAsyncCommand VerResumenCommand => _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(async () => await ExecuteVerResumenCommand()));

        /// <summary>
        /// Copies each wizard value from InputParameter into the summary arguments, including
        /// FechaOperacion as received from the earlier step; the navigation result is not used.
        /// </summary>
        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                var parameter = new PagoImpuestosResumenViewModelArgs()
                {
                    DomiciliarPago = InputParameter.DomiciliarPago,
                    Flat = InputParameter?.Flat,
                    CamposCargadosDesdeScanner = InputParameter.CamposCargadosDesdeScanner,
                    Emisora = InputParameter?.Emisora,
                    Sufijo = InputParameter?.Sufijo,
                    IdentificacionJustificante = InputParameter?.IdentificacionJustificante,
                    Referencia = InputParameter?.Referencia,
                    Nif = InputParameter?.Nif,
                    Expendiente = InputParameter?.Expendiente,
                    FechaDevengo = InputParameter?.FechaDevengo,
                    DatoEspecifico = InputParameter?.DatoEspecifico,
                    Importe = InputParameter?.Importe,
                    CuentaSeleccionada = InputParameter?.CuentaSeleccionada,
                    FechaOperacion = InputParameter?.FechaOperacion,
                };
                var result = await _navigationService.Navigate<PagoImpuestosResumenViewModel, PagoImpuestosResumenViewModelArgs>(parameter);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand()));

        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                // Returns to the start through a RootViewPresentationHint rather than a Navigate
                // call.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        /// <summary>
        /// Cancel waits for the go-to-start command to finish and then reports true.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await IrAInicioCommand.ExecuteAsync();
            return true;
        }

        /// <summary>
        /// Back navigation is also redirected to the start instead of the previous wizard step.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return IrAInicioCommand.ExecuteAsync();
        }
    }
}

/*
 * Drives the confirmation screen shown after an extraordinary withdrawal from a goal. On
 * Initialize it fetches the receipt for the operation and saves it as a PDF whose path goes into
 * Filepath. A command later fetches the receipt again and opens it for saving or sharing. A second
 * command forwards the withdrawal details to the summary screen. Both service lookups go through
 * the MvvmCross IoC container at call time.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CuentaMetas.OperacionesMetas;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Managers;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// IdOperacion is what both receipt fetches use as their key. The remaining fields are
    /// forwarded unchanged to the summary screen.
    /// </summary>
    public class RetiradaExtraordinariaMetaConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public CuentaItemViewModel CuentaSeleccionada { get; set; }
        public AmountViewModel Importe { get; set; }
        public MetaItemViewModel Meta { get; set; }
        public string FechaOperacion { get; set; }
        public Guid IdOperacion { get; set; }
    }

    public class RetiradaExtraordinariaMetaConfirmacionViewModel : BaseReturnableWizardViewModel<RetiradaExtraordinariaMetaConfirmacionViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public RetiradaExtraordinariaMetaConfirmacionViewModel()
        {
        }

        /// <summary>
        /// base.Initialize runs first so that InputParameter and the shared state are ready before
        /// IdOperacion is read. IsBusy is cleared in finally on every path, including errors. If no
        /// receipt bytes arrive, Filepath keeps its previous value.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText(nameof(Title));

                //llamada a operacion justificante
                var operativasMetas = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
                var respuesta = await operativasMetas.GetJustificanteRetiradaDesdeMeta(InputParameter.IdOperacion);

                var DocumentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                if (respuesta != null && respuesta.Justificante != null)
                {
                    // The file name is NombreDocumento plus ".pdf". For example, a document named
                    // "Justificante" is saved as Justificante.pdf.
                    this.Filepath = await DocumentManager.SaveFileFromByteArray(respuesta.Justificante, $"{respuesta.NombreDocumento}.pdf");
                }
            }
            catch (Exception ex)
            {
                // Errors during initialization go to HandleTalvotixError with true, while the
                // command handlers below pass false.
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }


        private string filepath;

        public string Filepath
        {
            get { return filepath; }
            set { SetProperty(ref filepath, value); }
        }

        private IMvxAsyncCommand _guardarJustificanteCommand;
        public IMvxAsyncCommand GuardarJustificanteCommand
        {
            get
            {
                // The command is created on first access and cached. Later reads return the same
                // instance, so bindings share one command.
                return _guardarJustificanteCommand ?? (_guardarJustificanteCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteGuardarJustificanteCommand();
                    },
                    () =>
                    {
                        return CanExecuteGuardarJustificanteCommand();
                    }));
            }
        }

        /// <summary>
        /// Descargamos el justificante
        /// </summary>
        /// <returns></returns>
        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                IsBusyDocumento = true;
                //llamada a operacion justificante
                var operativasMetas = Mvx.IoCProvider.Resolve<IOperativasMetasManager>();
                var respuesta = await operativasMetas.GetJustificanteRetiradaDesdeMeta(InputParameter.IdOperacion);

                if (respuesta != null && respuesta.Justificante != null)
                {
                    //Abrimos el dialogo de guardar o compartir
                    var DocumentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                    // The opened file name appends the current date as eight digits, day first.
                    // NombreDocumento is passed separately.
                    await DocumentManager.OpenPdf(respuesta.Justificante,
                        $"{respuesta.NombreDocumento}_{DateTime.Now:ddMMyyyy}.pdf", respuesta.NombreDocumento);
                    // Returning early still runs the finally block, so IsBusyDocumento is reset.
                    return;
                }
                else
                {
                    // When no receipt bytes come back, the response's RejectedMessage is shown in
                    // an error alert with localized title and button texts.
                    await _navigationService.ShowAlertDialogAsync(respuesta.RejectedMessage,
                        GetLocalizedSharedText("ErrorTitle"),
                        GetLocalizedSharedText("Ok"));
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

        private IMvxAsyncCommand _verResumenCommand;
        public IMvxAsyncCommand VerResumenCommand
        {
            get
            {
                return _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteVerResumenCommand();
                    },
                    () =>
                    {
                        return CanExecuteVerResumenCommand();
                    }));
            }
        }

        /// <summary>
        /// Redireccionamos al resumen
        /// </summary>
        /// <returns></returns>
        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // Builds the summary arguments from the same input, copying everything except
                // IdOperacion. The null-conditional reads leave fields null if InputParameter is
                // missing.
                var model = new RetiradaExtraordinariaMetaResumenViewModelArgs()
                {
                    Flat = InputParameter?.Flat,
                    CuentaSeleccionada = InputParameter?.CuentaSeleccionada,
                    Importe = InputParameter?.Importe,
                    Meta = InputParameter?.Meta,
                    FechaOperacion = InputParameter?.FechaOperacion,
                };

                await _navigationService.Navigate<RetiradaExtraordinariaMetaResumenViewModel, RetiradaExtraordinariaMetaResumenViewModelArgs>(model);
            }
            catch (Exception ex)
            {
                // Navigation failures are passed to HandleTalvotixError with false instead of
                // propagating out of the command.
                await HandleTalvotixError(ex, false);
            }
        }
        private bool CanExecuteVerResumenCommand()
        {
            return true;
        }
    }
}

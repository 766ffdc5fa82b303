/*
 * Shows the confirmation after income has been assigned to a goal and lets the user view the
 * receipt, open a summary, or close the flow. Initialize asks IOperativasMetasManager for the
 * receipt using the operation's IdOperacion and, if bytes come back, saves them through
 * IDocumentManager as a PDF whose path goes into Filepath. VerJustificanteCommand fetches the
 * receipt again and opens it under a date-stamped name, or shows the rejection message.
 * VerResumenCommand forwards the input display data to the summary screen, and CerrarCommand
 * returns to the root view.
 */
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class AsignarIngresoMetaConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel MetaDestino { get; set; }
        public AmountViewModel Importe { get; set; }
        public string FechaOperacion { get; set; }
        public string HoraOperacion { get; set; }
        public string CuentaMetaAsociada { get; set; }
        /// <summary>
        /// Key used by both receipt requests to find this operation's document.
        /// </summary>
        public Guid IdOperacion { get; set; }
    }

    public class AsignarIngresoMetaConfirmacionViewModel : BaseReturnableWizardViewModel<AsignarIngresoMetaConfirmacionViewModelArgs>
    {
        private string filepath;
        private IMvxAsyncCommand _verJustificanteCommand;
        private IMvxAsyncCommand _verResumenCommand;
        private IMvxAsyncCommand _cerrarCommand;

        public override bool UsarAspaParaCancelar => true;

        protected override bool IsNonReturnableCheckpoint => false;
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // InputParameter is used without a null check, so missing args throw and are
                // handled by HandleTalvotixError.
                var response = await Mvx.IoCProvider.Resolve<IOperativasMetasManager>().GetJustificanteAsignacionSaldoToMeta(InputParameter.IdOperacion);

                var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();

                if (response != null && response.Justificante != null)
                {
                    // The file is named NombreDocumento plus ".pdf". With no response or no bytes,
                    // Filepath stays null.
                    Filepath = await documentManager.SaveFileFromByteArray(response.Justificante, response.NombreDocumento + ".pdf");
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
        public string Filepath
        {
            get => filepath;
            set => SetProperty(ref filepath, value);
        }
        public IMvxAsyncCommand VerJustificanteCommand
        {
            get
            {
                // No CanExecute delegate is given, so the command is always enabled.
                return _verJustificanteCommand ?? (_verJustificanteCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteVerJustificanteCommand();
                }));
            }
        }
        private async Task ExecuteVerJustificanteCommand()
        {
            try
            {
                // Uses a separate busy flag from IsBusy, so the document spinner is tracked on its
                // own.
                IsBusyDocumento = true;
                var response = await Mvx.IoCProvider.Resolve<IOperativasMetasManager>().GetJustificanteAsignacionSaldoToMeta(InputParameter.IdOperacion);

                if (response != null && response.Justificante != null)
                {
                    var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                    // The "ddMMyyyy" stamp appends eight digits, day first, after an underscore to
                    // NombreDocumento. The bare NombreDocumento is passed as the third argument.
                    await documentManager.OpenPdf(response.Justificante, response.NombreDocumento + "_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", response.NombreDocumento);
                }
                else
                {
                    // Reached when the manager returns no document bytes, and shows its rejection
                    // message with shared error texts.
                    await _navigationService.ShowAlertDialogAsync(response.RejectedMessage, GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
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
        public IMvxAsyncCommand VerResumenCommand
        {
            get
            {
                return _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteVerResumenCommand();
                },
                () =>
                {
                    return CanExecuteVerResumenCommand();
                }, false));
            }
        }
        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                // Carries only display data to the summary. IdOperacion is not forwarded.
                AsignarIngresoMetaResumenViewModelArgs args = new AsignarIngresoMetaResumenViewModelArgs()
                {
                    CuentaMetaAsociada = InputParameter?.CuentaMetaAsociada,
                    MetaDestino = InputParameter?.MetaDestino,
                    Importe = InputParameter?.Importe,
                    FechaOperacion = InputParameter?.FechaOperacion,
                    HoraOperacion = InputParameter?.HoraOperacion
                };

                await _navigationService.Navigate<AsignarIngresoMetaResumenViewModel, AsignarIngresoMetaResumenViewModelArgs>(args);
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
        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                return _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteCerrarCommand();
                },
                () =>
                {
                    return CanExecuteCerrarCommand();
                }, false));
            }
        }
        private async Task ExecuteCerrarCommand()
        {
            try
            {
                // Leaves the flow by resetting navigation to the root view.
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
    }
}

/*
 * Confirmation screen shown after an extra contribution to an employment pension plan is
 * completed. Initialize records the completed step for analytics, builds the description from the
 * selected plan's name, and requests the contribution receipt for the operation id, saving it to a
 * file whose path goes to Filepath. GuardarJustificanteCommand requests the receipt again and
 * opens it as a PDF. VerResumenCommand opens the summary screen with the same contribution data
 * and then records that view. Closing and back navigation both reset to the root view.
 */
using MvvmCross.Commands;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;
using MvvmCross;
using TorteZa.Core.Services;
using TorteZa.Core.Managers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Presenters;
using System.Collections.Generic;


namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// DatosAportacionExtraordinaria supplies the plan name for Descripcion and is forwarded to the
    /// summary screen; IdOperacion selects the receipt.
    /// </summary>
    public class AportacionExtraordinariaPlanPensionesEmpleoConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public AportacionExtraordinariaPlanPensionesEmpleoItemViewModel DatosAportacionExtraordinaria { get; set; }
        public Guid IdOperacion { get; set; }
    }

    public class AportacionExtraordinariaPlanPensionesEmpleoConfirmacionViewModel : BaseReturnableWizardViewModel<AportacionExtraordinariaPlanPensionesEmpleoConfirmacionViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        /// <summary>
        /// Backing field for Descripcion; it is set once in Initialize from the localized template.
        /// </summary>
        private string _Descripcion;
        private string filepath;
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                // Tracking runs before the receipt request, so step 7 is recorded even if fetching
                // the receipt fails.
                RegistrarConfirmacion();
                // Each step of the chain is null-conditional, so a missing plan passes null to
                // string.Format, which inserts an empty string: a template of "Plan {0}" becomes
                // "Plan ".
                Descripcion = string.Format(GetLocalizedText("Descripcion"), InputParameter?.DatosAportacionExtraordinaria?.PlanPensionesEmpleoSeleccionado?.Nombre);
                // Requests the contribution receipt, not the cancellation receipt used by the
                // cancellation screens.
                var response = await Mvx.IoCProvider.Resolve<IPlanesEmpleoAportacionManager>().ObtenerJustificanteAportacionPlanEmpleo(InputParameter.IdOperacion);
                var documentManager = Mvx.IoCProvider.Resolve<IDocumentManager>();
                if (response != null && response.Justificante != null)
                {
                    // A null Nombre becomes an empty string, and the returned path is stored in
                    // Filepath; without receipt bytes Filepath stays null.
                    var destPath = await documentManager.SaveFileFromByteArray(response.Justificante, response.Nombre ?? "");
                    Filepath = destPath;
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string Descripcion
        {
            get => _Descripcion;
            set => SetProperty(ref _Descripcion, value);
        }
        public string Filepath
        {
            get => filepath;
            set => SetProperty(ref filepath, value);
        }
        private IMvxAsyncCommand _guardarJustificanteCommand;
        public IMvxAsyncCommand GuardarJustificanteCommand => _guardarJustificanteCommand ??= new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteGuardarJustificanteCommand();
                },
                () => { return CanExecuteGuardarJustificanteCommand(); }
            );

        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                IsBusyDocumento = true;
                // Requests the receipt again instead of opening the file saved during Initialize.
                var associatedDocument = await Mvx.IoCProvider.Resolve<IPlanesEmpleoAportacionManager>().ObtenerJustificanteAportacionPlanEmpleo(InputParameter.IdOperacion);
                if (associatedDocument != null && associatedDocument.Justificante != null)
                {
                    // The file name is today's date as ddMMyyyy, an underscore and Nombre; Nombre
                    // alone is the last argument.
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(associatedDocument.Justificante,
                        DateTime.Now.ToString("ddMMyyyy") + "_" + associatedDocument.Nombre, associatedDocument.Nombre);
                }
                else
                {
                    // Reached when no receipt bytes come back; the RejectedMessage from the
                    // response is shown with the shared error title and OK text.
                    await _navigationService.ShowAlertDialogAsync(associatedDocument.RejectedMessage,
                        GetLocalizedSharedText("ErrorTitle"), GetLocalizedSharedText("Ok"));
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
            finally
            {
                // Has its own busy flag, separate from the IsBusy used by Initialize.
                IsBusyDocumento = false;
            }

        }

        private bool CanExecuteGuardarJustificanteCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _verResumenCommand;
        public IMvxAsyncCommand VerResumenCommand => _verResumenCommand ??= new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteVerResumenCommand();
                },
                () => { return CanExecuteVerResumenCommand(); }
            );

        private async Task ExecuteVerResumenCommand()
        {
            try
            {
                var args = new AportacionExtraordinariaPlanPensionesEmpleoResumenViewModelArgs()
                {
                    DatosAportacionExtraordinaria = InputParameter?.DatosAportacionExtraordinaria
                };
                await _navigationService.Navigate<AportacionExtraordinariaPlanPensionesEmpleoResumenViewModel, AportacionExtraordinariaPlanPensionesEmpleoResumenViewModelArgs>(args);
                // Tracking runs only after the navigation call returns, and is skipped if that
                // call throws.
                RegistrarResumen();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteVerResumenCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _cerrarCommand;
        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ??= new MvxAsyncCommand(
                async () =>
                {
                    await ExecuteCerrarCommand();
                },
                () => { return CanExecuteCerrarCommand(); }
            );

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation", "", -1, "https://www.banco.example/forms/informacion");
            }
        }

        private bool CanExecuteCerrarCommand()
        {
            return true;
        }

        public override async Task OnBackNavigation()
        {
            // Back navigation goes to the root view, the same as CerrarCommand.
            await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }

        /// <summary>
        /// Returns null; this screen sends its analytics through RegistrarConfirmacion and
        /// RegistrarResumen instead.
        /// </summary>
        public override Dictionary<string, string> GenerarDataLayer()
        {
            return null;
        }

        private void RegistrarConfirmacion()
        {
            // Records step 7 with status completado and event 13 keyed on the transaction id; the
            // Flat values come out null when InputParameter or Flat is missing, and the product
            // code is always empty.
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("planes de empleo", "aportaciones", "aportacion extraordinaria", "7 operacion ok", "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProcessStep("7")
                .WithProductType("planes de empleo")
                .WithProductCode("")
                .WithProcessType("contratacion")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessStatus("completado")
                .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .WithEvent(13, InputParameter?.Flat?.TransactionId)
                .Build());
        }

        private void RegistrarResumen()
        {
            // Unlike the confirmation entry, this one sets no process step, no status and no
            // event.
            TrackState(new AdobeAnalyticsService.DataLayerBuilder()
                .WithSubsections("planes de empleo", "aportaciones", "aportacion extraordinaria", "resumen operacion", "", "")
                .WithProductName(InputParameter?.Flat?.ProductName)
                .WithProductType("planes de empleo")
                .WithProductCode("")
                .WithProcessType("contratacion")
                .WithProcessName(InputParameter?.Flat?.ProcessName)
                .WithProcessQuantity(InputParameter?.Flat?.ProcessQuantity)
                .WithTransactionID(InputParameter?.Flat?.TransactionId)
                .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                .Build());
        }

    }
}

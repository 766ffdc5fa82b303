/*
 * Fills the summary step's three display properties from the wizard input when it initializes.
 * Each value is read with null-conditional access, so a missing input, data block or selection
 * leaves that property null instead of throwing. Any other failure goes to HandleTalvotixError,
 * and IsBusy is cleared in every case. Cancelling switches to the root view.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The one-off pension plan contribution's summary step, the parent of the confirmation step,
    /// whose arguments it shows: the plan account, the plan and the amount paid in. Leaving it goes
    /// back to the root view.
    /// </summary>
    public class AportacionExtraordinariaPensionesResumenViewModel : BaseReturnableWizardViewModel<AportacionExtraordinariaPensionesConfirmacionViewModelArgs>
    {
        private string _NombreCuentaPlanPensiones;
        private string _NombrePlanPension;
        private AmountViewModel _Importe;

        /// <summary>
        /// Set to true, so the base wizard treats this step as a non-returnable checkpoint.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The same AmountViewModel object held in the input is shown here.
                Importe = InputParameter?.DatosAportacionExtraordinaria?.Importe;
                NombreCuentaPlanPensiones = InputParameter?.DatosAportacionExtraordinaria?.CuentasPlanPensionesSeleccionada?.Nombre;
                NombrePlanPension = InputParameter?.DatosAportacionExtraordinaria?.PlanPensionesSeleccionado?.Nombre;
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

        public string NombreCuentaPlanPensiones { get => _NombreCuentaPlanPensiones; set => SetProperty(ref _NombreCuentaPlanPensiones, value); }
        public string NombrePlanPension { get => _NombrePlanPension; set => SetProperty(ref _NombrePlanPension, value); }
        public AmountViewModel Importe { get => _Importe; set => SetProperty(ref _Importe, value); }

        public override async Task<bool> OnCancelRequested()
        {
            await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            // Returns true whatever ChangePresentation reported, so cancelling always counts as
            // handled.
            return true;
        }
    }
}

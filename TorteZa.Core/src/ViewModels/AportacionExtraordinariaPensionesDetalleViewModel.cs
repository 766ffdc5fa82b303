/*
 * Copies the plan account's name and number, the plan's name and the formatted amount out of the
 * input into bound properties when it initializes. Continuar passes the very same input object on
 * to the signing step, so the operation id and data set by the simulation reach it unchanged.
 */
using System;
using System.Threading.Tasks;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The one-off pension plan contribution's detail step, reached with the simulated contribution:
    /// it shows the plan account, the plan and the amount, and goes on to signing with the same
    /// operation.
    /// </summary>
    public class AportacionExtraordinariaPensionesDetalleViewModel : BaseReturnableWizardViewModel<AportacionExtraordinariaPensionesDetalleViewModelArgs>
    {
        private string _NombreCuentaPlanPensiones;
        private string _NumeroCuentaPlanPensiones;
        private string _NombrePlanPension;
        private string _Importe;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Every step of the chain is null-conditional, so any missing part leaves its
                // label null rather than throwing.
                NombreCuentaPlanPensiones = InputParameter?.DatosAportacionExtraordinaria?.CuentasPlanPensionesSeleccionada?.Nombre;
                NumeroCuentaPlanPensiones = InputParameter?.DatosAportacionExtraordinaria?.CuentasPlanPensionesSeleccionada?.Numero;
                NombrePlanPension = InputParameter?.DatosAportacionExtraordinaria?.PlanPensionesSeleccionado?.Nombre;
                // string.Format turns a null amount into empty text. A template of "{0} €" with an
                // amount of 1500 gives "1500 €"; with no input it gives " €".
                Importe = string.Format(GetLocalizedText("ImporteStr"), InputParameter?.DatosAportacionExtraordinaria?.Importe);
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
        public string NumeroCuentaPlanPensiones { get => _NumeroCuentaPlanPensiones; set => SetProperty(ref _NumeroCuentaPlanPensiones, value); }
        public string NombrePlanPension { get => _NombrePlanPension; set => SetProperty(ref _NombrePlanPension, value); }
        public string Importe { get => _Importe; set => SetProperty(ref _Importe, value); }

        private IMvxAsyncCommand _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ??= new MvxAsyncCommand(async () => await ExecuteContinuarCommand());

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                await _navigationService.Navigate<AportacionExtraordinariaPensionesFirmaViewModel, AportacionExtraordinariaPensionesDetalleViewModelArgs>(InputParameter);
            }
            catch (Exception ex)
            {
                // With false, an error here keeps the user on this screen.
                await HandleTalvotixError(ex, false);
            }
        }
    }
}

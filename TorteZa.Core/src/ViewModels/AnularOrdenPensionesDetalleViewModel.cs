/*
 * Detail step of the pension-order cancellation wizard: it fills display strings for the selected
 * order and plan account and, on continue, passes them to the signature step. Initialize resolves
 * IPlanesPensionesManager and fetches the order detail to obtain the value date, but only for
 * orders whose TipoOperacionPlanes is neither AportacionPlan nor AportacionPeriodica. All fields
 * are computed once in Initialize inside a single try, so a failing detail request leaves every
 * later field unset and sends the exception to HandleTalvotixError.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using MvvmCross.Views;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for the detail step; its Flat value, from the base arguments, is forwarded to the
    /// signature step together with the order and account.
    /// </summary>
    public class AnularOrdenPensionesDetalleViewModelArgs : BaseViewModelArgs
    {
        public OrdenPensionesListItem OrdenSeleccionada { get; set; }
        public CuentasPlanPensionesItemViewModel CuentaSeleccionada { get; set; }
    }

    public class AnularOrdenPensionesDetalleViewModel : BaseReturnableWizardViewModel<AnularOrdenPensionesDetalleViewModelArgs>
    {
        private string _NombreCuentaPlanPensiones;
        private string _NumeroCuentaPlanPensiones;
        private string _NombreOrden;
        private string _TipoOrden;
        private string _Importe;
        private string _FechaOperacion;
        /// <summary>
        /// Stays null unless the order type required a detail lookup, so the view gets no value
        /// date for the two contribution types.
        /// </summary>
        private string _FechaValorLiquidativo;
        private IMvxAsyncCommand _continuarCommand;

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public AnularOrdenPensionesDetalleViewModel()
        {
        }

        public override async Task Initialize()
        {
			await base.Initialize();

			try
			{
				IsBusy = true;
				Title = GetLocalizedText(nameof(Title));

                // Without a selected order no manager is resolved and no lookup happens, and the
                // assignments below fall back to null through their null-conditional chains.
                if(InputParameter?.OrdenSeleccionada != null)
                {
                    IPlanesPensionesManager planesPensionesManager = Mvx.IoCProvider.Resolve<IPlanesPensionesManager>();

                    //En caso de que no sea ni aportación extraordinaria ni aportación recurrente ya que en ambos casos no será necesario realizar la búsqueda del detalle de la orden
                    if (InputParameter.OrdenSeleccionada.TipoOperacionPlanes != TipoOperacionPlanesEnum.AportacionPlan && InputParameter.OrdenSeleccionada.TipoOperacionPlanes != TipoOperacionPlanesEnum.AportacionPeriodica)
                    {
                        //Realizar la búsqueda de detalle de la orden
                        GetDetalleOrdenAportacionPlanResponse detalleOrdenResponse = await planesPensionesManager.GetDetalleOrdenAportacionPlan(InputParameter?.OrdenSeleccionada.Id);

                        // Formatting with dd/MMM/yyyy uses the current culture, and Replace
                        // removes every period, so an abbreviated month written as ene. is shown
                        // as ene.
                        FechaValorLiquidativo = detalleOrdenResponse.FechaAplicacion.ToString("dd/MMM/yyyy").Replace(".", "");
                    }
                   

                }

                // These assignments come after the lookup, so they run only if the lookup
                // succeeded or was skipped.
                NombreCuentaPlanPensiones = InputParameter?.CuentaSeleccionada?.Nombre;
                NumeroCuentaPlanPensiones = InputParameter?.CuentaSeleccionada?.Numero;
                NombreOrden = InputParameter?.OrdenSeleccionada?.Nombre;
                TipoOrden = InputParameter?.OrdenSeleccionada?.TipoOperacion;

                // ImporteStr is a localized composite format string; a null Importe is inserted as
                // empty text.
                Importe = string.Format(GetLocalizedText("ImporteStr"), InputParameter?.OrdenSeleccionada?.Importe);
                // The operation date is the device's current local date at the moment Initialize
                // runs, not a date read from the order, formatted the same way as
                // FechaValorLiquidativo.
                FechaOperacion = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "");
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

        /// <summary>
        /// Each property raises change notification through SetProperty, so bound views refresh
        /// when Initialize assigns it.
        /// </summary>
        public string NombreCuentaPlanPensiones
        {
            get { return _NombreCuentaPlanPensiones; }
            set { SetProperty(ref _NombreCuentaPlanPensiones, value); }
        }
        public string NumeroCuentaPlanPensiones
        {
            get { return _NumeroCuentaPlanPensiones; }
            set { SetProperty(ref _NumeroCuentaPlanPensiones, value); }
        }
        public string NombreOrden
        {
            get { return _NombreOrden; }
            set { SetProperty(ref _NombreOrden, value); }
        }
        public string TipoOrden
        {
            get { return _TipoOrden; }
            set { SetProperty(ref _TipoOrden, value); }
        }
        public string Importe
        {
            get { return _Importe; }
            set { SetProperty(ref _Importe, value); }
        }

        public string FechaOperacion
        {
            get { return _FechaOperacion; }
            set { SetProperty(ref _FechaOperacion, value); }
        }
        public string FechaValorLiquidativo
        {
            get { return _FechaValorLiquidativo; }
            set { SetProperty(ref _FechaValorLiquidativo, value); }
        }

        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                return _continuarCommand ??= new MvxAsyncCommand(async () =>
                {
                    await ExecuteContinuarCommand();
                }, () => CanExecuteContinuarCommand());
            }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // Unlike the confirmation step's summary arguments, these arguments also carry
                // Flat from this step's input.
                AnularOrdenPensionesFirmaViewModelArgs args = new AnularOrdenPensionesFirmaViewModelArgs()
                {
                    OrdenSeleccionada = InputParameter?.OrdenSeleccionada,
                    CuentaSeleccionada = InputParameter?.CuentaSeleccionada,
                    Flat = InputParameter?.Flat
                };
                await _navigationService.Navigate<AnularOrdenPensionesFirmaViewModel, AnularOrdenPensionesFirmaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                // Failures here are reported with navigateBack: false, while Initialize uses the
                // default arguments.
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            return true;
        }
    }
}

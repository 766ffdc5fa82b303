/*
 * Displays a summary of a periodic pension-plan contribution. Initialize copies fields from the
 * wizard's input data and from the simulation response into bindable properties, and each setter
 * raises change notification through SetProperty. The title and the contribution-type label depend
 * on the contribution's growth type. Back, cancel and the go-home command all lead to
 * HomeResumenViewModel.
 */
using System.Threading.Tasks;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;

namespace TorteZa.Core.ViewModels
{
    public class AportacionPeriodicaPensionesResumenViewModel : BaseReturnableWizardViewModel<AportacionPeriodicaPensionesResumenViewModelArgs>
    {
        private string _Titulo;
        private string _NombreCuentaPlanPensiones;
        private string _NumeroCuentaPlanPensiones;
        private string _NombrePlanPension;
        private string _tipoAportacion;
        private AmountViewModel _Importe;
        private string _FechaOperacion;
        private string _FechaOrden;
        private string _Titular;
        private string _NIF;
        private string _Periodicidad;
        private string _CrecimientoCuota;

        // Indica si la pantalla puede regresar a una página previa
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        public AportacionPeriodicaPensionesResumenViewModel()
        { }

        /// <summary>
        /// Awaits the base initialization before reading InputParameter. IsBusy is set while the
        /// properties are filled and is cleared in finally, whether or not an exception is passed
        /// to HandleTalvotixError.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = GetLocalizedText(nameof(Title));

                // Each ?. chain yields null when the input parameter or an intermediate object is
                // missing, so that property is left null.
                Importe = InputParameter?.DatosAportacionPeriodica?.Importe;
                NumeroCuentaPlanPensiones = InputParameter?.DatosAportacionPeriodica?.CuentasPlanPensionesSeleccionada?.Numero;
                NombreCuentaPlanPensiones = InputParameter?.DatosAportacionPeriodica?.CuentasPlanPensionesSeleccionada?.Nombre;
                NombrePlanPension = InputParameter?.DatosAportacionPeriodica?.PlanPensionesSeleccionado?.Nombre;
                Titular = InputParameter?.SimularAltaAportacionPeriodicaResponse?.NombreTitular;
                NIF = InputParameter?.SimularAltaAportacionPeriodicaResponse?.NIFTitular;
                // Today's local date in day/abbreviated-month/year form for the current culture,
                // with any periods in the month abbreviation removed and the result upper-cased.
                FechaOperacion = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper();
                // Uses the same format as the operation date but lower-cased. If InputParameter or
                // the response is null, the chain short-circuits, FechaOrden becomes null and
                // Replace is never called.
                FechaOrden = InputParameter?.SimularAltaAportacionPeriodicaResponse?.FechaOrden.ToString("dd/MMM/yyyy").Replace(".", "").ToLower();
                Periodicidad = InputParameter?.DatosAportacionPeriodica?.Periodicidad.ToString();
                // When the chain is null, the comparison is false, so missing contribution data
                // falls to the else branch.
                if (InputParameter?.DatosAportacionPeriodica?.TipoAportacion.TipoAportacion == TipoAumentoCuotaPlanesEnum.Porcentual)
                {
                    // For a percentage of 3, the label is the type name followed by " 3 %". A null
                    // part becomes an empty string in the concatenation.
                    TipoAportacion = InputParameter?.DatosAportacionPeriodica?.TipoAportacion?.Nombre + " "
                        + InputParameter?.DatosAportacionPeriodica?.PorcentajeSobreCuota + " %";
                    Titulo = GetLocalizedText("TituloPorcentual");
                }
                else
                {
                    TipoAportacion = InputParameter?.DatosAportacionPeriodica?.TipoAportacion?.Nombre;
                    // Only Fijo picks the fixed title; any other value, including a null chain,
                    // gets the constant title.
                    if (InputParameter?.DatosAportacionPeriodica?.TipoAportacion.TipoAportacion == TipoAumentoCuotaPlanesEnum.Fijo)
                    {
                        Titulo = GetLocalizedText("TituloFijo");
                    }
                    else
                    {
                        Titulo = GetLocalizedText("TituloConstante");
                    }
                }
                // The increment is shown with its default ToString and is null when the
                // contribution data is missing.
                CrecimientoCuota = InputParameter?.DatosAportacionPeriodica?.ImporteIncremental.ToString();
                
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

        public string Titulo
        {
            get => _Titulo;
            set => SetProperty(ref _Titulo, value);
        }

        public string NombreCuentaPlanPensiones
        {
            get => _NombreCuentaPlanPensiones;
            set => SetProperty(ref _NombreCuentaPlanPensiones, value);
        }

        public string NumeroCuentaPlanPensiones
        {
            get => _NumeroCuentaPlanPensiones;
            set => SetProperty(ref _NumeroCuentaPlanPensiones, value);
        }

        public string NombrePlanPension
        {
            get => _NombrePlanPension;
            set => SetProperty(ref _NombrePlanPension, value);
        }

        public string TipoAportacion
        {
            get => _tipoAportacion;
            set => SetProperty(ref _tipoAportacion, value);
        }

        public AmountViewModel Importe
        {
            get => _Importe;
            set => SetProperty(ref _Importe, value);
        }

        public string FechaOperacion
        {
            get => _FechaOperacion;
            set => SetProperty(ref _FechaOperacion, value);
        }

        public string FechaOrden
        {
            get => _FechaOrden;
            set => SetProperty(ref _FechaOrden, value);
        }

        public string Titular
        {
            get => _Titular;
            set => SetProperty(ref _Titular, value);
        }

        public string NIF
        {
            get => _NIF;
            set => SetProperty(ref _NIF, value);
        }

        public string Periodicidad
        {
            get => _Periodicidad;
            set => SetProperty(ref _Periodicidad, value);
        }

        public string CrecimientoCuota
        {
            get => _CrecimientoCuota;
            set => SetProperty(ref _CrecimientoCuota, value);
        }

        private IMvxAsyncCommand _irAInicioCommand;
        /// <summary>
        /// Created on first access and cached in the field; the can-execute check always returns
        /// true.
        /// </summary>
        public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(
                () => ExecuteIrAInicioCommand(),
                () => CanExecuteIrAInicioCommand()));

        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                await _navigationService.Navigate<HomeResumenViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, navigateBack: false);
            }
        }
            
        private bool CanExecuteIrAInicioCommand() => true;

        /// <summary>
        /// Back navigation returns to the home summary through the same command instead of going to
        /// the previous wizard step.
        /// </summary>
        public override Task OnBackNavigation() => IrAInicioCommand.ExecuteAsync();

        /// <summary>
        /// Cancel also goes straight to the home summary and returns Navigate's Boolean result.
        /// </summary>
        public override Task<bool> OnCancelRequested() => _navigationService.Navigate<HomeResumenViewModel>();

    }
}

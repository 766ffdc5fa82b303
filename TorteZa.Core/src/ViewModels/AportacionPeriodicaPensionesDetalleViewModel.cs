/*
 * Review screen shown before signing a periodic pension contribution. Initialize copies the
 * selected account, plan, contribution type, periodicity, amount, order date and either the
 * percentage or the incremental amount from the input into bindable strings. Most of these strings
 * are built by filling localized templates with string.Format. Every property setter goes through
 * SetProperty, so bound views are notified of each value. ContinuarCommand forwards the unchanged
 * input to the signature screen.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for this step: the contribution the user configured and the result of simulating it.
    /// Flat comes from the base args type.
    /// </summary>
    public class AportacionPeriodicaPensionesDetalleViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// The setter is internal, so only code in this assembly can assign the contribution data.
        /// </summary>
        public AportacionPeriodicaPlanPensionesItemViewModel DatosAportacionPeriodica { get; internal set; }
        public SimularAltaAportacionPeriodicaResponse SimularAltaAportacionPeriodicaResponse { get; set; }
    }

    public class AportacionPeriodicaPensionesDetalleViewModel : BaseReturnableWizardViewModel<AportacionPeriodicaPensionesDetalleViewModelArgs>
    {
        /// <summary>
        /// Backing fields for the display strings. They are written only while Initialize runs,
        /// through the property setters.
        /// </summary>
        private string _NombreCuentaPlanPensiones;
        private string _NumeroCuentaPlanPensiones;
        private string _NombrePlanPension;
        private string _tipoAportacion;
        private string _tipoAportacionStr;
        private string _PeriodicidadStr;
        private string _ImporteStr;
        private string _PorcentajeStr;
        private string _ImporteIncrementalStr;
        private string _FechaOrden;



        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public AportacionPeriodicaPensionesDetalleViewModel()
        {

        }

        /// <summary>
        /// Fills every display string once, when the screen starts. Any exception is sent to
        /// HandleTalvotixError, and IsBusy is cleared in all cases.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                NombreCuentaPlanPensiones = InputParameter?.DatosAportacionPeriodica?.CuentasPlanPensionesSeleccionada?.Nombre;
                NumeroCuentaPlanPensiones = InputParameter?.DatosAportacionPeriodica?.CuentasPlanPensionesSeleccionada?.Numero;
                NombrePlanPension = InputParameter?.DatosAportacionPeriodica?.PlanPensionesSeleccionado?.Nombre;
                // Unlike the lines around it, this one reads TipoAportacion without ?. after
                // DatosAportacionPeriodica. If that object is null, the exception ends the try
                // block, the catch handles it, and every later field stays null.
                TipoAportacion = InputParameter?.DatosAportacionPeriodica.TipoAportacion.Nombre;
                // string.Format turns a null argument into an empty string, so a missing name
                // leaves that placeholder blank rather than throwing.
                TipoAportacionStr = string.Format(GetLocalizedText("TipoAportacionStr"), InputParameter?.DatosAportacionPeriodica?.TipoAportacion.Nombre);
                PeriodicidadStr = string.Format(GetLocalizedText("PeriodicidadStr"), InputParameter?.DatosAportacionPeriodica?.Periodicidad);
                // Importe is passed boxed. Its appearance depends on any format specifier inside
                // the localized template and on the current culture.
                ImporteStr = string.Format(GetLocalizedText("ImporteStr"), InputParameter?.DatosAportacionPeriodica.Importe);

                // Only one of PorcentajeStr and ImporteIncrementalStr gets a value, and the other
                // stays null. When TipoAportacion is null, the lifted == returns false, so the
                // incremental branch runs.
                if (InputParameter?.DatosAportacionPeriodica?.TipoAportacion?.TipoAportacion == TipoAumentoCuotaPlanesEnum.Porcentual)
                {
                    PorcentajeStr = string.Format(GetLocalizedText("PorcentajeStr"), InputParameter?.DatosAportacionPeriodica?.PorcentajeSobreCuota);
                }
                else
                {
                    ImporteIncrementalStr = string.Format(GetLocalizedText("ImporteIncrementalStr"), InputParameter?.DatosAportacionPeriodica?.ImporteIncremental);
                }

                // The ?. makes the whole expression null when there is no simulation response. In
                // the custom format, "/" becomes the culture's date separator and MMM the
                // culture's abbreviated month name. Dots are then removed and the text
                // lower-cased, so an abbreviation written "Mar." appears as "mar".
                FechaOrden = InputParameter?.SimularAltaAportacionPeriodicaResponse?.FechaOrden.ToString("dd/MMM/yyyy").Replace(".", "").ToLower();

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
        /// SetProperty stores the value and raises PropertyChanged only when the new value differs
        /// from the current one.
        /// </summary>
        public string NombreCuentaPlanPensiones
        {
            get => _NombreCuentaPlanPensiones;
            set
            {
                SetProperty(ref _NombreCuentaPlanPensiones, value);
            }
        }
        public string NumeroCuentaPlanPensiones
        {
            get => _NumeroCuentaPlanPensiones;
            set
            {
                SetProperty(ref _NumeroCuentaPlanPensiones, value);
            }
        }
        public string NombrePlanPension
        {
            get => _NombrePlanPension;
            set
            {
                SetProperty(ref _NombrePlanPension, value);
            }
        }
        public string TipoAportacion
        {
            get => _tipoAportacion;
            set
            {
                SetProperty(ref _tipoAportacion, value);
            }
        }
        public string TipoAportacionStr
        {
            get => _tipoAportacionStr;
            set
            {
                SetProperty(ref _tipoAportacionStr, value);
            }
        }
        public string PeriodicidadStr
        {
            get => _PeriodicidadStr;
            set
            {
                SetProperty(ref _PeriodicidadStr, value);
            }
        }
        public string ImporteStr
        {
            get => _ImporteStr;
            set
            {
                SetProperty(ref _ImporteStr, value);
            }
        }
        public string PorcentajeStr
        {
            get => _PorcentajeStr;
            set
            {
                SetProperty(ref _PorcentajeStr, value);
            }
        }
        public string ImporteIncrementalStr
        {
            get => _ImporteIncrementalStr;
            set
            {
                SetProperty(ref _ImporteIncrementalStr, value);
            }
        }
        public string FechaOrden
        {
            get => _FechaOrden;
            set
            {
                SetProperty(ref _FechaOrden, value);
            }
        }
        #region Commands

        private IMvxAsyncCommand _continuarCommand;

        public IMvxAsyncCommand ContinuarCommand
        {
            // The command is created once and cached. Its CanExecute predicate always returns
            // true.
            get { return _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(ExecuteContinuarCommand, CanExecuteContinuarCommand)); }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                {
                    // The next step receives the contribution data, simulation response and Flat
                    // exactly as this step received them. The response is read without ?., so a
                    // null InputParameter throws, and the catch below handles it.
                    AportacionPeriodicaPensionesFirmaViewModelArgs vmArg = new AportacionPeriodicaPensionesFirmaViewModelArgs
                    {
                        DatosAportacionPeriodica = InputParameter?.DatosAportacionPeriodica,
                        SimularAltaAportacionPeriodicaResponse = InputParameter.SimularAltaAportacionPeriodicaResponse,
                        Flat = InputParameter?.Flat,
                       
                    };
                    await _navigationService.Navigate<AportacionPeriodicaPensionesFirmaViewModel, AportacionPeriodicaPensionesFirmaViewModelArgs>(vmArg);
                    return;
                }              
            }
            catch (Exception ex)
            {
                // navigateBack is false, so a failed navigation leaves the user on this screen.
                await HandleTalvotixError(ex: ex, navigateBack: false);
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            return true;
        }

        #endregion
    }
}

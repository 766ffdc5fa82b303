/*
 * Shows the details of an internal pension plan transfer before it is signed. Initialize copies
 * the selected account, the source and destination plans, the transfer type, the formatted amount
 * and today's date from the input arguments into bindable properties, and raises IsBusy while it
 * runs. ContinuarCommand hands the same transfer data, the operation id and the Flat analytics
 * values to the signature screen. That screen's Initialize sends the id in the request that starts
 * the transfer.
 */
using TorteZa.Core.ViewModels;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Planes;
using TorteZa.Core.Models.Jaltatix;
using MvvmCross;
using TorteZa.Core.JaltatixManagers;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for this screen; IdOperacion is not displayed and is only forwarded to the signature
    /// screen's arguments.
    /// </summary>
    public class TraspasoInternoPensionesDetalleViewModelArgs : BaseViewModelArgs
    {
        public TraspasoInternoPensionesItemViewModel DatosTraspasoInterno { get; set; }

        public string IdOperacion { get; set; }
    }


    public class TraspasoInternoPensionesDetalleViewModel : BaseReturnableWizardViewModel<TraspasoInternoPensionesDetalleViewModelArgs>
    {

        private string _NombreCuentaPlanPensiones;
        private string _NumeroCuentaPlanPensiones;
        private string _NombrePlanPensionOrigen;
        private string _NombrePlanPensionDestino;
        private bool _TraspasoTotal;
        private string _Tipo;
        private string _Importe;
        private string _FechaOperacion;
        private IMvxAsyncCommand _continuarCommand;

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public TraspasoInternoPensionesDetalleViewModel() : base()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            // Setting IsBusy and reading the arguments happen inside the try, so a failure goes to
            // HandleTalvotixError and finally still clears IsBusy.
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // Each null-conditional chain yields null when any link is missing, which leaves
                // that label empty instead of throwing.
                NombreCuentaPlanPensiones = this.InputParameter?.DatosTraspasoInterno?.CuentasPlanPensionesSeleccionada?.Nombre;
                NumeroCuentaPlanPensiones = this.InputParameter?.DatosTraspasoInterno?.CuentasPlanPensionesSeleccionada?.Numero;
                NombrePlanPensionOrigen = this.InputParameter?.DatosTraspasoInterno?.PlanPensionesOrigen?.Nombre;
                NombrePlanPensionDestino = this.InputParameter?.DatosTraspasoInterno?.PlanPensionesDestino?.Nombre;
                // This read has no null checks, so a missing InputParameter or
                // DatosTraspasoInterno throws here and the remaining properties stay unset.
                TraspasoTotal = InputParameter.DatosTraspasoInterno.TraspasoTotal;
                // Tipo is derived from the value just set, so TraspasoTotal must be assigned
                // first; true picks the TipoTotal text and false picks TipoParcial.
                Tipo = TraspasoTotal ? GetLocalizedText("TipoTotal") : GetLocalizedText("TipoParcial");
                // The localized Importe text is used as a composite format template and filled
                // with the amount object; string.Format renders a null argument as empty text.
                Importe = string.Format(GetLocalizedText("Importe"), this.InputParameter?.DatosTraspasoInterno?.Importe);
                // This is the current date, not a date taken from the operation. Replace strips
                // the trailing period that some cultures put on abbreviated month names, so the
                // text has no dots.
                FechaOperacion = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "");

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

        public string NombrePlanPensionOrigen
        {
            get => _NombrePlanPensionOrigen;
            set => SetProperty(ref _NombrePlanPensionOrigen, value);
        }

        public string NombrePlanPensionDestino
        {
            get => _NombrePlanPensionDestino;
            set => SetProperty(ref _NombrePlanPensionDestino, value);
        }

        public bool TraspasoTotal
        {
            get => _TraspasoTotal;
            set => SetProperty(ref _TraspasoTotal, value);
        }


        public string Tipo
        {
            get => _Tipo;
            set => SetProperty(ref _Tipo, value);
        }

        public string Importe
        {
            get => _Importe;
            set => SetProperty(ref _Importe, value);
        }
        public string FechaOperacion
        {
            get => _FechaOperacion;
            set => SetProperty(ref _FechaOperacion, value);
        }

        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                // The command is created on first read and cached, so every binding shares one
                // instance; its CanExecute is always true.
                _continuarCommand = _continuarCommand ?? new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand());
                return _continuarCommand;
            }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // Only the transfer data, the operation id and Flat are passed on; the display
                // strings built in Initialize are not.
                TraspasoInternoPensionesFirmaViewModelArgs args = new TraspasoInternoPensionesFirmaViewModelArgs();
                args.DatosTraspasoInterno = this.InputParameter?.DatosTraspasoInterno;
                // Reads IdOperacion without a null check, so a null InputParameter throws here and
                // is routed to HandleTalvotixError.
                args.IdOperacion = this.InputParameter.IdOperacion;
                // Flat carries the product and transaction values that the signature screen reads
                // in its tracking calls.
                args.Flat = InputParameter?.Flat;
                await _navigationService.Navigate<TraspasoInternoPensionesFirmaViewModel, TraspasoInternoPensionesFirmaViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            return true;
        }
    }
}

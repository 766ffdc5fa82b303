/*
 * Fills a read-only summary once, during Initialize, from the arguments: beneficiary alias,
 * amount, concept, source account and reference. The date comes from the device clock, not from
 * the operation. Setters go through SetProperty, so bound views update as each value is assigned.
 * The start command, cancel and back all end in a RootViewPresentationHint presentation change;
 * back reaches it through the command, while cancel calls it directly.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.Managers;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using MvvmCross.Logging;
using MvvmCross.Plugin.Messenger;
using TorteZa.Core.Services;
using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels
{


    /// <summary>
    /// Read-only summary of the paid request; leaving it always goes back to the app's start.
    /// </summary>
    public class BizumQRSolicitudResumenViewModel : BaseReturnableWizardViewModel<BizumQRSolicitudResumenViewModelArgs>
    {
        #region Constructor

        /// <summary>
        /// True marks this summary as a checkpoint, in line with every exit resetting to the root
        /// view.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        public BizumQRSolicitudResumenViewModel() : base()
        {

        }

        public override async Task Initialize()
        {
            // The base initialisation is awaited outside the try, so a failure there skips this
            // screen's error handler and the IsBusy reset.
            await base.Initialize();
            try
            {
                IsBusy = true;


                Title = GetLocalizedText("Title");

                // InputParameter and DatosOperacion must be non-null, otherwise the dialog error
                // handler shows.
                Destinatario = InputParameter.DatosOperacion.AliasBeneficiario;
                // The amount object from the arguments is assigned as it is, not converted to text
                // like the other fields.
                Importe = InputParameter.DatosOperacion.Amount;
                Concepto = InputParameter.DatosOperacion.Concepto;
                CuentaOrigen = InputParameter.DatosOperacion.Cuenta;
                // Uses the device's current time and culture; in es-ES, for example,
                // "15/ene./2024" turns into "15/ENE/2024" once dots are removed and it is
                // upper-cased.
                Fecha = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "").ToUpper();
                Referencia = InputParameter.Referencia;



            }
            catch (Exception e)
            {
                // The assignments run in order, so any property set before the throwing line keeps
                // its value when the handler runs.
                await HandleTalvotixError(e, navigateBack: true);
            }
            finally
            {
                // Runs in finally, so the busy state clears on both success and failure.
                IsBusy = false;
            }


        }
        #region Propiedades


        string _Fecha;
        public string Fecha
        {
            get { return _Fecha; }
            set { SetProperty(ref _Fecha, value); }

        }

        string _Destinatario;
        public string Destinatario
        {
            get { return _Destinatario; }
            set { SetProperty(ref _Destinatario, value); }

        }

        AmountViewModel _importe;
        public AmountViewModel Importe
        {
            get { return _importe; }
            // A private setter, so only Initialize can change the amount, unlike the other summary
            // fields.
            private set { SetProperty(ref _importe, value); }

        }

        string _Concepto;
        public string Concepto
        {
            get { return _Concepto; }
            set { SetProperty(ref _Concepto, value); }

        }

        string _CuentaOrigen;
        public string CuentaOrigen
        {
            get { return _CuentaOrigen; }
            set { SetProperty(ref _CuentaOrigen, value); }

        }

        string _Referencia;
        public string Referencia
        {
            get { return _Referencia; }
            set { SetProperty(ref _Referencia, value); }

        }

        #endregion

        #region command


        private IMvxAsyncCommand _irAInicioCommand;
        public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(), () => CanExecuteIrAInicioCommand()));
        private async Task ExecuteIrAInicioCommand()
        {
            //Navigate to the initial view
            try
            {
                // Errors are caught and passed to HandleTalvotixError, which also covers back
                // navigation because it runs through this command.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }
        private bool CanExecuteIrAInicioCommand()
        {
            return true;
        }




        #endregion

        public override async Task<bool> OnCancelRequested()
        {

            // Calls ChangePresentation directly without a try/catch, so a navigation failure
            // reaches the caller; otherwise it returns the bool result of ChangePresentation.
            return await _navigationService.ChangePresentation(new RootViewPresentationHint());


        }

        /// <summary>
        /// Back reuses the start command, so it behaves exactly like the button.
        /// </summary>
        public override Task OnBackNavigation()
        {

            return IrAInicioCommand.ExecuteAsync();
        }
        #endregion
    }
}

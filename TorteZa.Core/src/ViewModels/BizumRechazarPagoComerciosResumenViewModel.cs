/*
 * Backs the summary screen of a rejected merchant Bizum payment. Initialize copies the five values
 * passed by the confirmation screen into bindable properties: the payer becomes Destinatario, the
 * IBAN becomes CuentaOrigen and the reference becomes NumReferencia. Nothing is loaded; everything
 * shown comes from the arguments. Its single command, back navigation and cancel all reset to the
 * root view without animation.
 */
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// A plain data object that, unlike the other argument classes in these files, does not derive
    /// from BaseViewModelArgs. It is filled by ExecuteVerResumenCommand on the confirmation screen.
    /// </summary>
    public class BizumRechazarPagoComerciosResumenViewModelArgs
    {
        public AmountViewModel Importe { get; set; }
        public string Concepto { get; set; }
        public string NombreOrdenante { get; set; }
        /// <summary>
        /// Null when the user's Bizum profile has no CuentaUsuario.
        /// </summary>
        public string CuentaIban { get; set; }
        public string IdReferencia { get; set; }
    }

    public class BizumRechazarPagoComerciosResumenViewModel : BaseReturnableWizardViewModel<BizumRechazarPagoComerciosResumenViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        #region Fields
        private string _destinatario;
        private AmountViewModel _importe;
        private string _concepto;
        private string _cuentaOrigen;
        private string _numReferencia;
        #endregion
        #region "Commands"
        private IMvxAsyncCommand _irAInicioCommand;
        #endregion
        #region "constructors"


        public BizumRechazarPagoComerciosResumenViewModel() : base()
        {

        }
        #endregion


        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                // The ?. leaves every property null, instead of throwing, when no arguments are
                // passed.
                Destinatario = InputParameter?.NombreOrdenante;
                Importe = InputParameter?.Importe;
                Concepto = InputParameter?.Concepto;
                CuentaOrigen = InputParameter?.CuentaIban;
                NumReferencia = InputParameter?.IdReferencia;
            }
            catch (Exception e)
            {
                // Passes false to HandleTalvotixError, whereas the Initialize methods of the other
                // screens here pass true.
                await HandleTalvotixError(e, false, "Client Operation");
            }
            finally
            {
                IsBusy = false;

            }

        }

        /// <summary>
        /// Each property raises change notification through SetProperty, so the values assigned in
        /// Initialize reach the bound view.
        /// </summary>
        public string Destinatario
        {
            get { return _destinatario; }
            set { SetProperty(ref _destinatario, value); }
        }

        public AmountViewModel Importe
        {
            get { return _importe; }
            set { SetProperty(ref _importe, value); }
        }

        public string Concepto
        {
            get { return _concepto; }
            set { SetProperty(ref _concepto, value); }
        }

        public string CuentaOrigen
        {
            get { return _cuentaOrigen; }
            set { SetProperty(ref _cuentaOrigen, value); }
        }

        public string NumReferencia
        {
            get { return _numReferencia; }
            set { SetProperty(ref _numReferencia, value); }
        }


        public IMvxAsyncCommand IrAInicioCommand
        {
            get
            {

                return _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(),
                    () => CanExecuteIrAInicioCommand()));
            }
        }

        async Task ExecuteIrAInicioCommand()
        {

            try
            {
                var hint = new Presenters.RootViewPresentationHint(animated: false);
                await _navigationService.ChangePresentation(hint);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false, "Client Operation");
            }

        }
        private bool CanExecuteIrAInicioCommand()
        {
            return true;

        }

        /// <summary>
        /// Cancel resets to the root view and returns the presentation result; exceptions are not
        /// caught here.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            var hint = new Presenters.RootViewPresentationHint(animated: false);
            return await _navigationService.ChangePresentation(hint);
        }

        public override Task OnBackNavigation()
        {
            return IrAInicioCommand.ExecuteAsync();
        }
    }
}

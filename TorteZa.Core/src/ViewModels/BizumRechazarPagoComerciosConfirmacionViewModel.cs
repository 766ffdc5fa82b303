/*
 * Backs the confirmation screen shown after a merchant Bizum payment is rejected. Initialize waits
 * half a second while IsBusy is true, then formats the localized description with the amount and
 * payer name from its arguments. One command forwards amount, concept, payer, reference and the
 * user's Bizum account IBAN to the summary view model. The other command, also used for back
 * navigation, resets to the root view. Cancel performs the same root reset but returns the
 * navigation result directly, without the command's error handling.
 */
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class BizumRechazarPagoComerciosConfirmacionViewModel : BaseReturnableWizardViewModel<BizumRechazarPagoComerciosConfirmacionViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        #region Fields
        private string _Descripcion;
        #endregion

        #region "Commands"       
        private IMvxAsyncCommand _verResumenCommand;
        private IMvxAsyncCommand _irAInicioCommand;
        #endregion
        #region "constructors"


        public BizumRechazarPagoComerciosConfirmacionViewModel() : base()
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
                // The 500 ms delay happens while IsBusy is true, so IsBusy stays set for at least
                // that long before Descripcion is assigned.
                await Task.Delay(500);
                // The localized text receives Importe as {0} and NombreOrdenante as {1}.
                // string.Format renders the AmountViewModel through its string conversion, and a
                // format string with fewer placeholders ignores the extra values.
                Descripcion = string.Format(GetLocalizedText("Descripcion"), InputParameter.Importe, InputParameter.NombreOrdenante);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, true, "Client Operation");
            }
            finally
            {
                IsBusy = false;

            }
        }


        public string Descripcion
        {
            get
            {
                return _Descripcion;
            }
            set
            {
                SetProperty(ref _Descripcion, value);
            }
        }


        public IMvxAsyncCommand VerResumenCommand
        {
            get
            {

                return _verResumenCommand ?? (_verResumenCommand = new MvxAsyncCommand(async () => await ExecuteVerResumenCommand(),
                    () => CanExecuteVerResumenCommand()));
            }
        }

        async Task ExecuteVerResumenCommand()
        {

            try
            {
                // CuentaIban comes from the signed-in user's Bizum profile, not from the
                // arguments, and is null when CuentaUsuario is null.
                var args = new BizumRechazarPagoComerciosResumenViewModelArgs
                {
                    Importe = InputParameter.Importe,
                    Concepto = InputParameter.Concepto,
                    NombreOrdenante = InputParameter.NombreOrdenante,
                    CuentaIban = App.Usuario.PerfilBizum.CuentaUsuario?.Iban,
                    IdReferencia = InputParameter.IdReferencia
                };
                // Navigates forward to the summary screen. A failure goes to HandleTalvotixError
                // with false, as in the other commands.
                await _navigationService.Navigate<BizumRechazarPagoComerciosResumenViewModel, BizumRechazarPagoComerciosResumenViewModelArgs>(args);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }

        }
        private bool CanExecuteVerResumenCommand()
        {
            return true;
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

        public override Task OnBackNavigation()
        {
            // Back runs the same root reset as the start button, including its exception handling.
            return IrAInicioCommand.ExecuteAsync();
        }

        /// <summary>
        /// Unlike IrAInicioCommand, this has no try/catch, so a failing presentation change reaches
        /// the caller. The bool from ChangePresentation becomes the cancel result.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            var hint = new Presenters.RootViewPresentationHint(animated: false);
            return await _navigationService.ChangePresentation(hint);
        }
    }
}

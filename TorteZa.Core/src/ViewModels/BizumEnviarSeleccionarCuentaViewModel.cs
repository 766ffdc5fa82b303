/*
 * Lets the user pick one source account from the list passed in the arguments, and hands that
 * account back to the caller when the screen closes. Initialize preselects the first account
 * already flagged IsSelected. SeleccionarCuentaCommand moves the flag to the tapped account and
 * stores it in CuentaSeleccionada. That property's setter refreshes whether ContinuarCommand can
 * run, and ContinuarCommand closes the view model with the selected account as its result.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross.Commands;
using MvvmCross.Navigation;

namespace TorteZa.Core.ViewModels
{
    public class BizumEnviarSeleccionarCuentaViewModelArgs : BaseViewModelArgs
    {
        public List<CuentaBizumItemViewModel> Cuentas { get; set; }
    }

    /// <summary>
    /// The second type argument is the type of the result this screen returns when it closes.
    /// </summary>
    public class BizumEnviarSeleccionarCuentaViewModel : BaseReturnableWizardViewModel<BizumEnviarSeleccionarCuentaViewModelArgs, CuentaBizumItemViewModel>
    {
        #region Constructors
        public BizumEnviarSeleccionarCuentaViewModel() : base()
        {
        }
        #endregion

        #region Overrides
        /// <summary>
        /// Only a back arrow is offered, with no cancel cross.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => false;
        public override bool UsarSoloFlechaAtras => true;

        public async override Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");

                Cuentas = InputParameter?.Cuentas;
                // If no account is flagged, CuentaSeleccionada is null and Continuar starts
                // disabled.
                CuentaSeleccionada = Cuentas.FirstOrDefault(c => c.IsSelected);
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
        #endregion
        #region Properties
        private List<CuentaBizumItemViewModel> cuentas;
        public List<CuentaBizumItemViewModel> Cuentas
        {
            get { return cuentas; }
            set { SetProperty(ref cuentas, value); }
        }

        private CuentaBizumItemViewModel cuentaSeleccionada;
        public CuentaBizumItemViewModel CuentaSeleccionada
        {
            get { return cuentaSeleccionada; }
            // Raising can-execute after every change keeps the Continuar button enabled only while
            // an account is held. The first use of ContinuarCommand here also creates it.
            set
            {
                SetProperty(ref cuentaSeleccionada, value);
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        private IMvxAsyncCommand<CuentaBizumItemViewModel> _seleccionarCuentaCommand;
        public IMvxAsyncCommand<CuentaBizumItemViewModel> SeleccionarCuentaCommand
        {
            get
            {
                _seleccionarCuentaCommand = _seleccionarCuentaCommand ?? new MvxAsyncCommand<CuentaBizumItemViewModel>(
                    async (cuenta) =>
                    {
                        await ExecuteSeleccionarCuentaCommand(cuenta);
                    }, (cuenta) => CanExecuteSeleccionarCuentaCommand());
                return _seleccionarCuentaCommand;
            }
        }

        private async Task ExecuteSeleccionarCuentaCommand(CuentaBizumItemViewModel cuenta)
        {
            try
            {
                // Clearing every flag before setting one keeps at most one account selected. For
                // example, with A selected, tapping B leaves only B flagged.
                foreach (var item in Cuentas)
                {
                    item.IsSelected = false;
                }
                cuenta.IsSelected = true;
                CuentaSeleccionada = cuenta;

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteSeleccionarCuentaCommand()
        {
            return true;
        }

        private IMvxAsyncCommand _ContinuarCommand;
        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                _ContinuarCommand = _ContinuarCommand ?? new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteContinuarCommand();
                    }, () => CanExecuteContinuarCommand());
                return _ContinuarCommand;
            }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // The selected account becomes the result for whoever navigated here and is
                // waiting on this screen.
                await _navigationService.Close(this, CuentaSeleccionada);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            // Continuar is allowed only once an account is held, so Close never returns null
            // through this command.
            return CuentaSeleccionada != null;
        }

        #endregion
    }
}

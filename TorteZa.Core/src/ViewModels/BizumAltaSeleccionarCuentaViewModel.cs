/*
 * Lets the user pick one account from a list passed in by the caller and hands it back when the
 * screen closes. Initialize copies the list into Cuentas. The selection command marks a single
 * item and stores it in CuentaSeleccionada, whose setter re-evaluates Continue, and Continue is
 * enabled only while a selection exists. The screen uses only the back arrow, not the cancel
 * cross, and is not a non-returnable checkpoint.
 */
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{

    /// <summary>
    /// Cuentas is assigned by reference into the view model, so the IsSelected changes made while
    /// picking land on the caller's own item objects.
    /// </summary>
    public class BizumAltaSeleccionarCuentaViewModelArgs : BaseViewModelArgs
    {
        public List<CuentaBizumItemViewModel> Cuentas { get; set; }

        public BizumAltaSeleccionarCuentaViewModelArgs() : base()
        {
        }
    }

    /// <summary>
    /// Account picker that returns the chosen account to the calling view model through Close.
    /// </summary>
    public class BizumAltaSeleccionarCuentaViewModel : BaseReturnableWizardViewModel<BizumAltaSeleccionarCuentaViewModelArgs, CuentaBizumItemViewModel>
    {
        List<CuentaBizumItemViewModel> cuentas;
        private CuentaBizumItemViewModel cuentaSeleccionada;
        /// <summary>
        /// Returnable, like the information step and unlike the signing step.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => false;
        private IMvxAsyncCommand<CuentaBizumItemViewModel> _seleccionarCuentaCommand;
        private IMvxAsyncCommand _ContinuarCommand;
        public override bool UsarAspaParaCancelar => false;
        public override bool UsarSoloFlechaAtras => true;

        public BizumAltaSeleccionarCuentaViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                //Configuramos labels
                Title = GetLocalizedText("Title");

                // Cuentas may be null if no list was passed; selecting then throws inside the try
                // and is routed to the error handler.
                this.Cuentas = this.InputParameter?.Cuentas;
            }
            catch (Exception ex)
            {
                // Errors while loading pass navigateBack true, while the command handlers below
                // pass false.
                await HandleTalvotixError(ex, navigateBack: true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public List<CuentaBizumItemViewModel> Cuentas
        {
            get { return cuentas; }
            set { this.SetProperty(ref cuentas, value); }
        }

        public CuentaBizumItemViewModel CuentaSeleccionada
        {
            get { return cuentaSeleccionada; }
            set { 
                this.SetProperty(ref cuentaSeleccionada, value);
                // Choosing an account changes whether Continue may run, so its can-execute is
                // queried again on every assignment.
                ContinuarCommand.RaiseCanExecuteChanged();
            }
        }

        public IMvxAsyncCommand<CuentaBizumItemViewModel> SeleccionarCuentaCommand
        {
            get
            {
                // The can-execute ignores its argument, so any item is accepted. A null item makes
                // the IsSelected assignment throw, and the error handler below catches it.
                return _seleccionarCuentaCommand ?? (_seleccionarCuentaCommand = new MvxAsyncCommand<CuentaBizumItemViewModel>(async (cuenta) => await ExecuteSeleccionarCuentaCommand(cuenta), (cuenta) => CanExecuteSeleccionarCuentaCommand()));
            }
        }

        private async Task ExecuteSeleccionarCuentaCommand(CuentaBizumItemViewModel cuenta)
        {
            try
            {
                // Clearing every item first keeps exactly one account marked as selected in the
                // list.
                foreach (var c in this.Cuentas)
                {
                    c.IsSelected = false;
                }
                cuenta.IsSelected = true;

                // For example, with three accounts and the second tapped, all three are cleared,
                // only the second ends up true, and this assignment then enables Continue.
                this.CuentaSeleccionada = cuenta;
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, navigateBack: false);
            }
        }

        private bool CanExecuteSeleccionarCuentaCommand()
        {
            return true;
        }

        public IMvxAsyncCommand ContinuarCommand
        {
            get
            {
                return _ContinuarCommand ?? (_ContinuarCommand = new MvxAsyncCommand(async () => await ExecuteContinuarCommand(), () => CanExecuteContinuarCommand()));
            }
        }

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // Only reachable with a non-null selection, because Continue is enabled only once
                // an account is chosen.
                await _navigationService.Close(this, this.CuentaSeleccionada);
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, navigateBack: false);
            }
        }

        private bool CanExecuteContinuarCommand()
        {
            // While nothing is chosen this returns false and Continue stays disabled.
            return this.CuentaSeleccionada != null;
        }
    }
}

/*
 * Displays the selected account's beneficiary, alias and account number, and lets the user
 * continue to AgendaCuentasEliminarViewModel or back out. EliminarCuentaCommand only navigates. It
 * wraps the same CuentaAgenda in AgendaCuentasEliminarViewModelArgs and passes it on, deleting
 * nothing itself. CancelarCommand closes this view model, and the back action runs
 * CancelarCommand, so both leave the same way.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Input for this screen. Cuenta is read in Initialize and forwarded when continuing.
    /// </summary>
    public class AgendaCuentasEliminarDetalleViewModelArgs : BaseViewModelArgs
    {
        public CuentaAgenda Cuenta { get; set; }
    }
    public class AgendaCuentasEliminarDetalleViewModel : BaseReturnableWizardViewModel<AgendaCuentasEliminarDetalleViewModelArgs>
    {

        private String _titular;
        private string _alias;
        private string _Iban;

        private IMvxAsyncCommand _eliminarCuentaCommand;
        private IMvxAsyncCommand _cancelarCommand;
        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => false;

        public override bool UsarSoloFlechaAtras => true;

        public AgendaCuentasEliminarDetalleViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The null-conditional covers only InputParameter. A null Cuenta throws and is
                // handled by HandleTalvotixError.
                Titular = InputParameter?.Cuenta.NombreBeneficiario;
                Alias = InputParameter?.Cuenta.AliasStr;
                // The Iban property shows Cuenta.NumeroCuenta.
                Iban = InputParameter?.Cuenta.NumeroCuenta;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally { IsBusy = false; }
        }

        public String Titular
        {
            get { return _titular; }
            set { SetProperty(ref _titular, value); }
        }

        public String Alias
        {
            get { return _alias; }
            set { SetProperty(ref _alias, value); }
        }

        public String Iban
        {
            get { return _Iban; }
            set { SetProperty(ref _Iban, value); }
        }

        public IMvxAsyncCommand EliminarCuentaCommand
        {
            get
            {
                return _eliminarCuentaCommand ?? (_eliminarCuentaCommand =
                    new MvxAsyncCommand(async () => await ExecuteEliminarCuentaCommand(), () => CanExecuteEliminarCuentaCommand()));
            }
        }

        private async Task ExecuteEliminarCuentaCommand()
        {
            try
            {
                // Unlike this screen's own args, this type does not derive from BaseViewModelArgs.
                // It carries only the account.
                var executeArgs = new AgendaCuentasEliminarViewModelArgs()
                {
                    Cuenta = InputParameter.Cuenta
                };
                // Errors from the navigation are passed to HandleTalvotixError and not rethrown.
                await _navigationService.Navigate<AgendaCuentasEliminarViewModel, AgendaCuentasEliminarViewModelArgs>(executeArgs);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteEliminarCuentaCommand()
        {
            return true;
        }

        public IMvxAsyncCommand CancelarCommand
        {
            get
            {
                return _cancelarCommand ?? (_cancelarCommand =
                    new MvxAsyncCommand(async () => await ExecuteCancelarCommand(), () => CanExecuteCancelarCommand()));
            }
        }

        private async Task ExecuteCancelarCommand()
        {
            try
            {
                // Closes only this view model. The confirmation and error screens instead change
                // presentation with a RootViewPresentationHint.
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteCancelarCommand()
        {
            return true;
        }

        /// <summary>
        /// Back runs CancelarCommand, which closes this view model.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await CancelarCommand.ExecuteAsync();
        }

    }
}

/*
 * Shows the beneficiary name, alias and account number of the CuentaAgenda passed in its
 * arguments, and offers two exits. VolverAgendaCuentasCommand navigates to AgendaCuentasViewModel,
 * and CancelarCommand asks the presenter to change presentation with a RootViewPresentationHint.
 * Initialize fills the three display properties once, and nothing here edits or sends the account.
 * The back action is routed through CancelarCommand, so it leaves the same way cancel does.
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
    public class AgendaCuentasEliminarConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public CuentaAgenda Cuenta { get; set; }
        /// <summary>
        /// With an internal setter, only code in the same assembly can assign it. This view model
        /// never reads it.
        /// </summary>
        public string CodigoReferenciaJustificante { get; internal set; }
    }

    public class AgendaCuentasEliminarConfirmacionViewModel : BaseReturnableWizardViewModel<AgendaCuentasEliminarConfirmacionViewModelArgs>
    {
        private String _titular;
        private string _alias;
        private string _Iban;

        private IMvxAsyncCommand _VolverAgendaCuentasCommand;
        private IMvxAsyncCommand _cancelarCommand;
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;
        public AgendaCuentasEliminarConfirmacionViewModel()
        { }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The null-conditional covers only InputParameter. A null Cuenta still throws
                // here, and HandleTalvotixError catches it.
                Titular = InputParameter?.Cuenta.NombreBeneficiario;
                Alias = InputParameter?.Cuenta.AliasStr;
                // The Iban property shows Cuenta.NumeroCuenta. No separate IBAN field is read
                // here.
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

        public IMvxAsyncCommand VolverAgendaCuentasCommand
        {
            get
            {
                // Created on first access. Its CanExecute is always true, so the button is never
                // disabled.
                return _VolverAgendaCuentasCommand ?? (_VolverAgendaCuentasCommand =
                    new MvxAsyncCommand(async () => await ExecuteVolverAgendaCuentasCommand(), () => CanExecuteVolverAgendaCuentasCommand()));
            }
        }

        private async Task ExecuteVolverAgendaCuentasCommand()
        {
            try
            {
                await _navigationService.Navigate<AgendaCuentasViewModel>();

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteVolverAgendaCuentasCommand()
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
                // The presenter interprets the hint. Failures are passed to HandleTalvotixError
                // instead of propagating.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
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
        /// Back runs the same root presentation change as the cancel button.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await CancelarCommand.ExecuteAsync();
        }
    }
}

/*
 * Shows the detail step before an agenda account is marked as trusted. It displays the holder,
 * alias, account number and a notice built from the localized "Aviso" template and the account's
 * maximum trusted amount. MarcarCuentaConfianzaCommand opens the signing step with the same
 * account. Cancel and back navigation both close this view model, and the header shows only a back
 * arrow, not the cross.
 */
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class AgendaCuentasMarcarConfianzaDetalleViewModel : BaseReturnableWizardViewModel<AgendaCuentasMarcarConfianzaDetalleViewModelArgs>
    {
        private string _titular;
        private string _alias;
        private string _Iban;
        private string _aviso;
        private IMvxAsyncCommand _MarcarCuentaConfianzaCommand;
        private IMvxAsyncCommand _cancelarCommand;

        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => false;
        public override bool UsarSoloFlechaAtras => true;

        public AgendaCuentasMarcarConfianzaDetalleViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                Titular = InputParameter?.Cuenta.NombreBeneficiario;
                Alias = InputParameter?.Cuenta.AliasStr;
                Iban = InputParameter?.Cuenta.NumeroCuenta;

                // "N0" formats with group separators and no decimals under the current culture, so
                // 3000 becomes "3,000" in en-US. With a null InputParameter the whole chain yields
                // null, and the placeholder is filled with an empty string.
                Aviso = string.Format(GetLocalizedText("Aviso"), InputParameter?.Cuenta.ImporteMaximoCuentaConfianza.ToString("N0"));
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

        public string Titular
        {
            get { return _titular; }
            set { SetProperty(ref _titular, value); }
        }

        public string Alias
        {
            get { return _alias; }
            set { SetProperty(ref _alias, value); }
        }

        public string Iban
        {
            get { return _Iban; }
            set { SetProperty(ref _Iban, value); }
        }

        public string Aviso
        {
            get { return _aviso; }
            set { SetProperty(ref _aviso, value); }
        }

        public IMvxAsyncCommand MarcarCuentaConfianzaCommand
        {
            get => _MarcarCuentaConfianzaCommand ??= new MvxAsyncCommand(async () => await ExecuteMarcarCuentaConfianzaCommand(), () => CanExecuteMarcarCuentaConfianzaCommand());
        }

        private async Task ExecuteMarcarCuentaConfianzaCommand()
        {
            try
            {
                var args = new AgendaCuentasMarcarConfianzaFirmaViewModelArgs();
                // Only the account is forwarded, and it is read without a null check, so a missing
                // argument throws and is handled below.
                args.Cuenta = InputParameter.Cuenta;
                await _navigationService.Navigate<AgendaCuentasMarcarConfianzaFirmaViewModel, AgendaCuentasMarcarConfianzaFirmaViewModelArgs>(args);

            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteMarcarCuentaConfianzaCommand()
        {
            return true;
        }

        public IMvxAsyncCommand CancelarCommand
        {
            get => _cancelarCommand ??= new MvxAsyncCommand(async () => await ExecuteCancelarCommand(), () => CanExecuteCancelarCommand());
        }

        private async Task ExecuteCancelarCommand()
        {
            try
            {
                // Closes this view model rather than navigating, which returns to whatever screen
                // opened it.
                await _navigationService.Close(this);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteCancelarCommand()
        {
            return true;
        }

        public override async Task OnBackNavigation()
        {
            // Back navigation reuses cancel, so both paths close this view model.
            await CancelarCommand.ExecuteAsync();
        }
    }

    public class AgendaCuentasMarcarConfianzaFirmaViewModelArgs
    {
        /// <summary>
        /// Holds the account that the signing step will mark as trusted. The detail step fills it
        /// from its own input.
        /// </summary>
        public CuentaAgenda Cuenta { get; set; }
    }
}

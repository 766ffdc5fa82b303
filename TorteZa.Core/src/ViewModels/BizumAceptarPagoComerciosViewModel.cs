/*
 * Shows the review screen of a merchant payment and starts its signing. Initialize copies amount,
 * payer name, concept and IBAN into bindable properties. ConfirmarCommand opens the signing screen
 * with the amount, concept, payer name, IBAN, reference id and end-to-end transaction id from the
 * same input. Titulo, Fecha, Hora and Mensaje are not set on those arguments, so they reach the
 * signing screen as null. Cancelling runs the base class's back navigation.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels.Bizum;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;
using BancaMovil = Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Unlike the other argument classes here, it derives from BaseViewModelArgs. IdReferencia and
    /// IdTransaccionExtremoAExtremo are not displayed, only forwarded to the signing screen.
    /// </summary>
    public class BizumAceptarPagoComerciosViewModelArgs : BaseViewModelArgs
    {
        public AmountViewModel Importe { get; set; }
        public string Concepto { get; set; }
        public string NombreOrdenante { get; set; }
        public string CuentaIban { get; set; }
        public string IdReferencia { get; set; }
        public string IdTransaccionExtremoAExtremo { get; set; }
    }

    public class BizumAceptarPagoComerciosViewModel : BaseReturnableWizardViewModel<BizumAceptarPagoComerciosViewModelArgs>
    {
        private AmountViewModel _importe;
        private string _destinatario;
        private string _concepto;
        private string _cuentaOrigen;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public BizumAceptarPagoComerciosViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // The null-conditional reads leave every property null when InputParameter is
                // null. ConfirmarCommand reads InputParameter without that guard, so there a null
                // input reaches its catch block.
                Importe = InputParameter?.Importe;
                Destinatario = InputParameter?.NombreOrdenante;
                Concepto = InputParameter?.Concepto;
                CuentaOrigen = InputParameter?.CuentaIban;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public AmountViewModel Importe
        {
            get { return _importe; }
            set
            {
                SetProperty(ref _importe, value);
            }
        }
        public string Destinatario
        {
            get { return _destinatario; }
            set
            {
                SetProperty(ref _destinatario, value);
            }
        }
        public string Concepto
        {
            get { return _concepto; }
            set
            {
                SetProperty(ref _concepto, value);
            }
        }
        public string CuentaOrigen
        {
            get { return _cuentaOrigen; }
            set
            {
                SetProperty(ref _cuentaOrigen, value);
            }
        }

        private IMvxAsyncCommand _confirmarCommand;

        public IMvxAsyncCommand ConfirmarCommand
        {
            get
            {
                // No can-execute check is given, so confirming is always enabled.
                return _confirmarCommand ?? (_confirmarCommand = new MvxAsyncCommand(ExecuteConfirmarCommand));
            }
        }

        private async Task ExecuteConfirmarCommand()
        {
            try
            {

                // The source IBAN comes from InputParameter.CuentaIban, the same account shown in
                // CuentaOrigen for review.
                BizumAceptarPagoComerciosFirmaViewModelArgs request = new BizumAceptarPagoComerciosFirmaViewModelArgs()
                {
                    Importe = InputParameter.Importe,
                    Concepto = InputParameter.Concepto,
                    NombreOrdenante = InputParameter.NombreOrdenante,
                    CuentaIban = InputParameter.CuentaIban,
                    IdReferencia = InputParameter.IdReferencia,
                    IdTransaccionExtremoAExtremo = InputParameter.IdTransaccionExtremoAExtremo,
                };

                await _navigationService.Navigate<BizumAceptarPagoComerciosFirmaViewModel, BizumAceptarPagoComerciosFirmaViewModelArgs>(request);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private IMvxAsyncCommand _CancelarCommand;

        public IMvxAsyncCommand CancelarCommand
        {
            get
            {
                // CanExecuteCancelarCommand returns true, so this command is never disabled.
                return _CancelarCommand ?? (_CancelarCommand = new MvxAsyncCommand(ExecuteCancelarCommand, CanExecuteCancelarCommand));
            }
        }

        private async Task ExecuteCancelarCommand()
        {
            try
            {
                // This class does not override OnBackNavigation, so the base class behavior
                // decides where cancel leads.
                await OnBackNavigation();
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
    }
}

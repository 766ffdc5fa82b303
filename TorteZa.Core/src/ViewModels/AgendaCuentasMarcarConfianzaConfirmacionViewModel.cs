/*
 * Shows the result screen after an agenda account has been marked as trusted. Initialize copies
 * the holder name, alias and account number from the input account into bindable properties.
 * GuardarJustificanteCommand asks the correspondence manager for the receipt, using
 * CodigoReferenciaJustificante, then decodes it and opens it as a PDF. VolverAgendaCuentasCommand
 * goes to the agenda list, and CancelarCommand resets navigation to the root. The screen is a
 * non-returnable checkpoint, and back navigation is routed to CancelarCommand.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia;
using MvvmCross;


namespace TorteZa.Core.ViewModels
{
    public class AgendaCuentasMarcarConfianzaConfirmacionViewModel : BaseReturnableWizardViewModel<AgendaCuentasMarcarConfianzaConfirmacionViewModelArgs>
    {
        private string _titular;
        private string _alias;
        private string _Iban;
        private IMvxAsyncCommand _descargarJustificanteCommand;
        private IMvxAsyncCommand _VolverAgendaCuentasCommand;
        private IMvxAsyncCommand _cancelarCommand;

        /// <summary>
        /// Marks this screen as a checkpoint in the wizard, so the flow is not meant to return past
        /// it.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public AgendaCuentasMarcarConfianzaConfirmacionViewModel()
        {

        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                // With a null InputParameter each property becomes null. With a null Cuenta the
                // access throws, and HandleTalvotixError handles it.
                Titular = InputParameter?.Cuenta.NombreBeneficiario;
                Alias = InputParameter?.Cuenta.AliasStr;
                Iban = InputParameter?.Cuenta.NumeroCuenta;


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

        public IMvxAsyncCommand GuardarJustificanteCommand
        {
            get => _descargarJustificanteCommand ??= new MvxAsyncCommand(async () => await ExecuteGuardarJustificanteCommand(), () => CanExecuteGuardarJustificanteCommand());
        }

        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                // IsBusyDocumento is used instead of IsBusy, so the download has its own busy
                // indicator.
                IsBusyDocumento = true;
                GetDocumentoResponse? response = null;
                ICorrespondenciaManager _correspondenciaManager = MvvmCross.Mvx.IoCProvider.Resolve<ICorrespondenciaManager>();
                // The request carries a single-element list holding this operation's receipt
                // reference.
                response = await _correspondenciaManager.GenerarDocumento(new GetDocumentoRequest() { CodigosReferenciaCifrados = new List<string> { InputParameter.CodigoReferenciaJustificante } });
                // A null response opens nothing and shows no error.
                if (response != null)
                {
                    // The document arrives as Base64 text. Invalid input throws FormatException,
                    // which is caught below.
                    byte[] fileBytes = Convert.FromBase64String(response.Documento);
                    // The first name takes the current local date as ddMMyyyy, which is two-digit
                    // day, two-digit month and four-digit year with no separators. The second
                    // argument is a fixed name without a date.
                    await MvvmCross.Mvx.IoCProvider.Resolve<TorteZa.Core.Managers.IDocumentManager>().OpenPdf(fileBytes, "MarcarContactoConfianzaAgendaCuentas_" + DateTime.Now.ToString("ddMMyyyy") + ".pdf", "MarcarContactoConfianzaAgendaCuentas.pdf");
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusyDocumento = false;
            }
        }

        private bool CanExecuteGuardarJustificanteCommand()
        {
            return true;
        }

        public IMvxAsyncCommand VolverAgendaCuentasCommand
        {
            get => _VolverAgendaCuentasCommand ??= new MvxAsyncCommand(async () => await ExecuteVolverAgendaCuentasCommand(), () => CanExecuteVolverAgendaCuentasCommand());
        }

        private async Task ExecuteVolverAgendaCuentasCommand()
        {
            try
            {
                // Returns to the agenda list by navigating to it.
                await _navigationService.Navigate<AgendaCuentasViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteVolverAgendaCuentasCommand()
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
                // Cancel differs from Volver: RootViewPresentationHint resets to the root view
                // rather than the agenda list.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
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
            // Back navigation behaves exactly like cancel, so the previous wizard step is not
            // revisited.
            await CancelarCommand.ExecuteAsync();
        }
    }
}

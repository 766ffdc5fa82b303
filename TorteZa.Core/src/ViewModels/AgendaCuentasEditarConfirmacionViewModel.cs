/*
 * Shows the outcome of a successful account-book contact edit and offers three actions. Initialize
 * copies the beneficiary name, alias text and account number from the navigation arguments into
 * bindable properties. One command fetches the proof document from the correspondence manager and
 * opens it as a PDF. Another navigates to AgendaCuentasViewModel. The third, which back navigation
 * also runs, asks the navigation service for a RootViewPresentationHint change without animation.
 * Each command is created lazily on first read and then cached, and each one passes failures to
 * HandleTalvotixError.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class AgendaCuentasEditarConfirmacionViewModel : BaseReturnableWizardViewModel<AgendaCuentasEditarConfirmacionViewModelArgs>
    {
        #region Variables       

        private string _titular;

        private string _alias;

        private string _Iban;

        private IMvxAsyncCommand _descargarJustificanteCommand;

        private IMvxAsyncCommand _VolverAgendaCuentasCommand;
        private IMvxAsyncCommand _cancelarCommand;
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        #endregion

        #region Constructor
        public AgendaCuentasEditarConfirmacionViewModel()
        {
        }
        #endregion

        #region Inicialización datos
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // The null-conditional reads leave all three properties null when no arguments
                // were passed, instead of throwing.
                Titular = InputParameter?.NombreBeneficiario;
                Alias = InputParameter?.AliasStr;
                Iban = InputParameter?.IBAN;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true, "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion

        #region Propiedades

        public string Titular
        {
            get => _titular;
            set => SetProperty(ref _titular, value);
        }

        public string Alias
        {
            get => _alias;
            set => SetProperty(ref _alias, value);
        }

        public string Iban
        {
            get => _Iban;
            set => SetProperty(ref _Iban, value);
        }

        /// <summary>
        /// The command is built on first access and stored in the backing field, so every binding
        /// gets the same instance; its can-execute check always returns true.
        /// </summary>
        public IMvxAsyncCommand GuardarJustificanteCommand => _descargarJustificanteCommand ?? (_descargarJustificanteCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteGuardarJustificanteCommand();
        }, () =>
        {
            return CanExecuteGuardarJustificanteCommand();
        }));

        #region Métodos

        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                // This uses IsBusyDocumento rather than IsBusy, and the finally block resets it
                // even when the request or the decoding fails.
                IsBusyDocumento = true;

                var correspondenciaManager = Mvx.IoCProvider.Resolve<ICorrespondenciaManager>();
                // The request sends a single-item list holding the justificante reference code.
                // This read has no null check, so missing arguments raise a
                // NullReferenceException, which the catch block handles.
                GetDocumentoResponse response = await correspondenciaManager.GenerarDocumento(new GetDocumentoRequest
                {
                    CodigosReferenciaCifrados = new List<string>() { InputParameter.CodigoReferenciaJustificante }
                });

                // A null response opens nothing and raises no error.
                if (response != null)
                {
                    // The service returns the document as Base64 text, and null or invalid text
                    // throws during decoding and lands in the catch. The file name carries the
                    // current local date as eight digits: day, then month, then year.
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(Convert.FromBase64String(response.Documento), $"EditarContactoAgendaCuentas_{DateTime.Now.ToString("ddMMyyyy")}.pdf", @"EditarContactoAgendaCuentas.pdf");
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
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
        #endregion

        public IMvxAsyncCommand VolverAgendaCuentasCommand => _VolverAgendaCuentasCommand ?? (_VolverAgendaCuentasCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteVolverAgendaCuentasCommand();
        }, () =>
        {
            return CanExecuteVolverAgendaCuentasCommand();
        }));

        #region Métodos

        private async Task ExecuteVolverAgendaCuentasCommand()
        {
            try
            {
                // Goes to AgendaCuentasViewModel without passing arguments; the catch reports
                // errors without rethrowing.
                await _navigationService.Navigate<AgendaCuentasViewModel>();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }

        private bool CanExecuteVolverAgendaCuentasCommand()
        {
            return true;
        }
        #endregion

        public IMvxAsyncCommand CancelarCommand => _cancelarCommand ?? (_cancelarCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteCancelarCommand();
        }, () =>
        {
            return CanExecuteCancelarCommand();
        }));

        #region Métodos

        private async Task ExecuteCancelarCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false, "Client Operation");
            }
        }

        private bool CanExecuteCancelarCommand()
        {
            return true;
        }
        #endregion
        #endregion

        #region Eventos

        /// <summary>
        /// Back navigation does not return to the previous wizard step; it runs CancelarCommand, so
        /// it gets the same presentation reset and error handling.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await CancelarCommand.ExecuteAsync();
        }
        #endregion
    }
}

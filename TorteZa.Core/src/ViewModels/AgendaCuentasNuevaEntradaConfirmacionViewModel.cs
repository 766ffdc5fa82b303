/*
 * Shows the confirmation after a new agenda account entry and offers three actions: save the
 * receipt, go back, or cancel to the root view. Initialize fills the texts from the input
 * arguments, with DesdePeriodicas choosing the button text and EsCuentaConfianza choosing the
 * description. The receipt command asks the correspondence manager for a document and opens the
 * Base64-decoded bytes as a PDF. Going back either closes this view or navigates to the agenda.
 * The back gesture runs the same cancel command as the close control.
 */
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Correspondencia;

namespace TorteZa.Core.ViewModels
{
    public class AgendaCuentasNuevaEntradaConfirmacionViewModel : BaseReturnableWizardViewModel<AgendaCuentasNuevaEntradaConfirmacionViewModelArgs>
    {
        private string _buttonText;
        private string _descripcion;
        private string _titular;
        private string _alias;
        private string _Iban;

        /// <summary>
        /// Because of the == true checks, a null InputParameter selects the VolverAgenda and
        /// Descripcion texts and leaves the three fields null instead of throwing.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                ButtonText = InputParameter?.DesdePeriodicas == true ? GetLocalizedText("ContinuarTransferencia") : GetLocalizedText("VolverAgenda");
                Descripcion = InputParameter?.EsCuentaConfianza == true ? GetLocalizedText("DescripcionConfianza") : GetLocalizedText("Descripcion");
                Titular = InputParameter?.NombreBeneficiario;
                Alias = InputParameter?.AliasStr;
                Iban = InputParameter?.IBAN;
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Overridden to true here, while the trusted-account signing page returns false.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint
        {
            get => true;
        }

        public AgendaCuentasNuevaEntradaConfirmacionViewModel() { }

        public override bool UsarAspaParaCancelar => true;

        public string ButtonText
        {
            get => _buttonText;
            set
            {
                SetProperty(ref _buttonText, value);
            }
        }

        public string Descripcion
        {
            get => _descripcion;
            set
            {
                SetProperty(ref _descripcion, value);
            }
        }

        public string Titular
        {
            get => _titular;
            set
            {
                SetProperty(ref _titular, value);
            }
        }


        public string Alias
        {
            get => _alias;
            set
            {
                SetProperty(ref _alias, value);
            }
        }


        public string Iban
        {
            get => _Iban;
            set
            {
                SetProperty(ref _Iban, value);
            }
        }


        #region GuardarJustificante
        IMvxAsyncCommand _descargarJustificanteCommand;
        public IMvxAsyncCommand GuardarJustificanteCommand
        {
            get => _descargarJustificanteCommand
                   ?? (_descargarJustificanteCommand = new MvxAsyncCommand(async () => await ExecuteGuardarJustificanteCommand(),
                                                       () => CanExecuteGuardarJustificanteCommand()));
        }

        /// <summary>
        /// Uses IsBusyDocumento rather than IsBusy, so the download has its own busy flag, which is
        /// cleared in finally. The request carries a one-item list holding the receipt reference
        /// from the arguments.
        /// </summary>
        private async Task ExecuteGuardarJustificanteCommand()
        {
            try
            {
                IsBusyDocumento = true;
                GetDocumentoResponse response = await Mvx.IoCProvider.Resolve<ICorrespondenciaManager>().GenerarDocumento(
                    new GetDocumentoRequest()
                    {
                        CodigosReferenciaCifrados = new List<string>() {
                            InputParameter.CodigoReferenciaJustificante
                        }
                    });

                // A null response opens nothing and raises no error. Otherwise the first file name
                // is stamped with the local date in ddMMyyyy form, with no separators.
                if (response is not null)
                {
                    await Mvx.IoCProvider.Resolve<IDocumentManager>().OpenPdf(Convert.FromBase64String(response.Documento), $"NuevoContactoAgendaCuentas_{DateTime.Now.ToString("ddMMyyyy")}.pdf", "NuevoContactoAgendaCuentas.pdf");
                }
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, false);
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

        #region VolverAgendaCuentas
        IMvxAsyncCommand _VolverAgendaCuentasCommand;
        public IMvxAsyncCommand VolverAgendaCuentasCommand
        {
            get => _VolverAgendaCuentasCommand
                   ?? (_VolverAgendaCuentasCommand = new MvxAsyncCommand(async () => await ExecuteVolverAgendaCuentasCommand(),
                                                       () => CanExecuteVolverAgendaCuentasCommand()));
        }

        /// <summary>
        /// When the entry was started from periodic transfers, only this view is closed so the
        /// caller continues. Otherwise the agenda list is shown.
        /// </summary>
        private async Task ExecuteVolverAgendaCuentasCommand()
        {
            try
            {
                if (InputParameter.DesdePeriodicas)
                {
                    await _navigationService.Close(this);
                }
                else
                {
                    await _navigationService.Navigate<AgendaCuentasViewModel>();
                }
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, false);
            }
        }

        private bool CanExecuteVolverAgendaCuentasCommand()
        {
            return true;
        }
        #endregion

        #region Cancelar
        IMvxAsyncCommand _cancelarCommand;
        public IMvxAsyncCommand CancelarCommand
        {
            get => _cancelarCommand
                   ?? (_cancelarCommand = new MvxAsyncCommand(async () => await ExecuteCancelarCommand(),
                                                       () => CanExecuteCancelarCommand()));
        }

        /// <summary>
        /// Resets navigation to the root view without animation; failures go to
        /// HandleTalvotixError.
        /// </summary>
        private async Task ExecuteCancelarCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, false);
            }
        }

        private bool CanExecuteCancelarCommand()
        {
            return true;
        }
        #endregion

        /// <summary>
        /// Back navigation reuses CancelarCommand, so it also returns to the root view.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await CancelarCommand.ExecuteAsync();
        }
    }
}

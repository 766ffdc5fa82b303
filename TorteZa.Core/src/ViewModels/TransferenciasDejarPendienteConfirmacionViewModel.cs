/*
 * Builds the confirmation step shown after a transfer is left pending, as part of a returnable
 * wizard. Initialize reads the transfer data from InputParameter and fills Info and
 * EsFechaCaducidadRoja, which the view binds to through SetProperty change notification.
 * International transfers get the "InfoHora" text with the red flag on. Other transfers get the
 * "Info" text formatted with an expiry date seven days after the operation. The close command,
 * back navigation and cancel each send RootViewPresentationHint(false) through the navigation
 * service, so every exit from this step goes through that same hint.
 */
using MvvmCross.Commands;
using TorteZa.Core.Presenters;
using System;
using System.Threading.Tasks;
using TorteZa.Core.Services;

namespace TorteZa.Core.ViewModels
{
    public class TransferenciasDejarPendienteConfirmacionViewModel : BaseReturnableWizardViewModel<TransferenciasDejarPendienteConfirmacionViewModelArgs>
    {
        #region Properties

        protected override bool IsNonReturnableCheckpoint => true;
        private string _Info;
        private bool _esFechaCaducidadRoja = false;

        #endregion

        #region Commands
        private IMvxAsyncCommand _cerrarCommand;
        #endregion

        #region Overrides / Events

        public override bool UsarAspaParaCancelar => true;

        public TransferenciasDejarPendienteConfirmacionViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                this.Title = this.GetLocalizedText(nameof(Title));

                // If InputParameter is null, the whole chain is null and the message is skipped. A
                // null DatosOperacionTransferencia throws inside the try and ends up in
                // HandleTalvotixError.
                if (InputParameter?.DatosOperacionTransferencia.FechaOperacion is not null)
                {
                    if (InputParameter?.DatosOperacionTransferencia.IsTransferenciaInternacional == true)
                    {
                        Info = this.GetLocalizedText(nameof(Info) + "Hora");
                        EsFechaCaducidadRoja = true;
                    }
                    else
                    {
                        // The expiry is the operation date plus seven days, rendered as
                        // day/month/year. For example, an operation on day 1 of a month shows day
                        // 8 of that month.
                        string textoFechaCaducidad = InputParameter?.DatosOperacionTransferencia.FechaOperacion.AddDays(7).ToString("dd/MM/yyyy");
                        Info = string.Format(this.GetLocalizedText(nameof(Info)), textoFechaCaducidad);
                        EsFechaCaducidadRoja = false;
                    }
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                // Runs on success and on error, so the busy indicator cannot stay on after
                // Initialize.
                IsBusy = false;
            }
        }

        #endregion

        #region Properties

        public string Info
        {
            get => _Info;
            set => SetProperty(ref _Info, value);
        }

        public bool EsFechaCaducidadRoja
        {
            get => _esFechaCaducidadRoja;
            set => SetProperty(ref _esFechaCaducidadRoja, value);
        }

        #endregion

        #region Commands

        /// <summary>
        /// The command is created on first access and then reused. Its can-execute check always
        /// returns true, so it is never disabled.
        /// </summary>
        public IMvxAsyncCommand CerrarCommand => _cerrarCommand ?? (_cerrarCommand = new MvxAsyncCommand(async () => await ExecuteCerrarCommand(), () => CanExecuteCerrarCommand()));

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteCerrarCommand()
        {
            return true;
        }


        #endregion

        /// <summary>
        /// Back navigation reuses the close logic, including its error handling, instead of
        /// stepping back through the wizard.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await ExecuteCerrarCommand();
        }
        
        /// <summary>
        /// Unlike ExecuteCerrarCommand, this call has no try/catch, so an exception from
        /// ChangePresentation propagates to the caller. Its result is returned as the cancel
        /// outcome.
        /// </summary>
        public override async Task<bool> OnCancelRequested() => await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
    }
}

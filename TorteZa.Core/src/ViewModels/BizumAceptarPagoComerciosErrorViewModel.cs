/*
 * Shows the failure screen for a merchant Bizum payment acceptance. It displays the error text
 * received from the previous step, or a localized description naming the payer when no text was
 * given. Every exit, whether the home command, back or cancel, goes to the root view.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// MensajeError can only be set inside this assembly; when it is left null or empty, the screen
    /// builds its own message.
    /// </summary>
    public class BizumAceptarPagoComerciosErrorViewModelArgs : BaseViewModelArgs
    {
        public string NombreOrdenante { get; set; }
        public string MensajeError { get; internal set; }
    }

    public class BizumAceptarPagoComerciosErrorViewModel : BaseReturnableWizardViewModel<BizumAceptarPagoComerciosErrorViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint
        {
            get
            {
                return true;
            }
        }

        public override bool UsarAspaParaCancelar => true;        

        public BizumAceptarPagoComerciosErrorViewModel() : base()
        {
            
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");
                NombreOrdenante = InputParameter?.NombreOrdenante;

                var mensajeError = InputParameter?.MensajeError;

                // A non-empty MensajeError wins; otherwise the payer name fills the localized
                // Descripcion template, and a null name formats as an empty string.
                MensajeError = string.IsNullOrEmpty(mensajeError) ? string.Format(GetLocalizedText("Descripcion"), NombreOrdenante) : mensajeError;
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
            finally
            {
                IsBusy = false;
            }
        }

        private string _MensajeError;
        public string MensajeError
        {
            get { return _MensajeError; }
            set
            {
                SetProperty(ref _MensajeError, value);
            }
        }

        private IMvxAsyncCommand _irAInicioCommand;
        /// <summary>
        /// Built once on first read; the false argument keeps a second run from starting while the
        /// first is still running.
        /// </summary>
        public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () => { await ExecuteIrAInicioCommand(); }, () => CanExecuteIrAInicioCommand(), false));
        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex2)
            {
                await HandleTalvotixError(ex2, false);
            }
        }
        private bool CanExecuteIrAInicioCommand()
        {
            return true;
        }

        private string _nombreOrdenante;
        public string NombreOrdenante
        {
            get { return _nombreOrdenante; }
            set
            {
                SetProperty(ref _nombreOrdenante, value);
            }
        }

        /// <summary>
        /// Cancel and back both skip the command and call the navigation service directly, so
        /// exceptions here go to the caller instead of HandleTalvotixError.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            return await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
        }

        public override Task OnBackNavigation()
        {
            return _navigationService.ChangePresentation(new RootViewPresentationHint(false));
        }
    }
}

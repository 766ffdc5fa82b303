/*
 * Shows a single localized description built from the movement passed in, and afterwards only
 * navigates. The button, back navigation and cancel all go to the root view with
 * RootViewPresentationHint.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class BizumAnularOperacionMovimientoConfirmacionViewModelArgs
    {
        public BizumMovimientoViewModel Movimiento { get; set; }
    }

    public class BizumAnularOperacionMovimientoConfirmacionViewModel : BaseReturnableWizardViewModel<BizumAnularOperacionMovimientoConfirmacionViewModelArgs>
    {

        private string _nombreDestinatario;
        private string _descripcion;
        private IMvxAsyncCommand _irAInicioCommand;

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public BizumAnularOperacionMovimientoConfirmacionViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            // IsBusy is set before the try, so finally clears it even when building the
            // description throws.
            IsBusy = true;
            try
            {
                Title = GetLocalizedText("Title");
                // Fills the localized Descripcion template with the amount's string form as the
                // first argument and AliasBeneficiario as the second; any exception goes to
                // HandleTalvotixError.
                Descripcion = string.Format(GetLocalizedText("Descripcion"), InputParameter.Movimiento?.Amount.ToString(), InputParameter.Movimiento.AliasBeneficiario);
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

        public string NombreDestinatario
        {
            get => _nombreDestinatario;
            set => SetProperty(ref _nombreDestinatario, value);
        }

        public string Descripcion
        {
            get => _descripcion;
            private set => SetProperty(ref _descripcion, value);
        }

        public IMvxAsyncCommand IrAInicioCommand
        {
            get
            {
                _irAInicioCommand = _irAInicioCommand ?? new MvxAsyncCommand(
                    async () =>
                    {
                        await ExecuteIrAInicioCommand();
                    }, () => CanExecuteIrAInicioCommand());
                return _irAInicioCommand;
            }
        }

        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        bool CanExecuteIrAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Back navigation runs the same command as the button, which goes to the root view.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return IrAInicioCommand.ExecuteAsync();
        }

        /// <summary>
        /// Cancelling shows no confirmation prompt and returns to the root view.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            return await _navigationService.ChangePresentation(new RootViewPresentationHint());
        }
    }
}

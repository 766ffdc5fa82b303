/*
 * Shows the confirmation step after a Bizum movement is returned. Initialize fills a title, a
 * formatted amount text and the recipient alias from the movement passed in. The start command,
 * back navigation and cancel all reset the navigation stack to the root view without animation.
 * The screen is marked as a checkpoint that cannot be returned to. Errors while filling the fields
 * or running the start command go to HandleTalvotixError.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Navigation argument; Initialize reads Movimiento both for the amount text and for the
    /// ordering alias.
    /// </summary>
    public class BizumDevolverOperacionMovimientoConfirmacionViewModelArgs
    {

        public BizumMovimientoViewModel Movimiento { get; set; }

        public BizumDevolverOperacionMovimientoConfirmacionViewModelArgs() { }
    }

    public class BizumDevolverOperacionMovimientoConfirmacionViewModel : BaseReturnableWizardViewModel<BizumDevolverOperacionMovimientoConfirmacionViewModelArgs>
    {
        
        private string _nombreDestinatario;
        private string _importe;

        private IMvxAsyncCommand _irAInicioCommand;

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public BizumDevolverOperacionMovimientoConfirmacionViewModel() { }

        public override async Task Initialize()
        {
            await base.Initialize();
            IsBusy = true;
            try
            {
                Title = GetLocalizedText("Title");
                // Importe holds the localized Descripcion template with the amount substituted,
                // not the bare amount. It becomes an empty string when there is no argument, no
                // movement or a null Amount.
                Importe = (InputParameter?.Movimiento?.Amount != null) ? string.Format(GetLocalizedText("Descripcion"), InputParameter.Movimiento?.Amount.ToString()) : string.Empty;
                // This line dereferences InputParameter.Movimiento with no null check. A null
                // there raises an exception, which goes to HandleTalvotixError.
                NombreDestinatario = string.IsNullOrEmpty(InputParameter.Movimiento.AliasOrdenante) ? string.Empty : InputParameter.Movimiento.AliasOrdenante;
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

        #region Bindable props
        public string NombreDestinatario
        {
            get => _nombreDestinatario;
            set => SetProperty(ref _nombreDestinatario, value);
        }
        public string Importe
        {
            get => _importe;
            private set => SetProperty(ref _importe, value);
        }
        #endregion


        /// <summary>
        /// The command is created on first access and then reused, and its can-execute check always
        /// returns true.
        /// </summary>
        public IMvxAsyncCommand IrAInicioCommand => _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(), () => CanExecuteIrAInicioCommand()));

        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteIrAInicioCommand()
        {
            return true;
        }


        /// <summary>
        /// Back navigation runs the same command as the start button, so it also lands on the root
        /// view and shares that command's error handling.
        /// </summary>
        public override Task OnBackNavigation()
        {
            return IrAInicioCommand.ExecuteAsync();
        }

        /// <summary>
        /// Unlike the command, this path has no try/catch, so a failing ChangePresentation
        /// propagates to the caller. The returned bool comes straight from ChangePresentation.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            return await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
        }

    }
}

/*
 * Shows the error page after adding a payee fails. Initialization sets the title and picks a
 * trusted-account or general description from the input arguments. The commands then let the user
 * leave the page: Aceptar resets the presentation to the root view, back navigation runs Aceptar,
 * and VolverAgendaCuentas opens the payee book. Each command passes its exceptions to
 * HandleTalvotixError with false, while a failure during initialization passes true.
 */
using TorteZa.Core.Presenters;
using MvvmCross.Commands;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Error page after adding a payee; Aceptar and back return to the root view, and the other
    /// button opens the payee book.
    /// </summary>
    public class AgendaCuentasNuevaEntradaErrorViewModel : BaseReturnableWizardViewModel<AgendaCuentasNuevaEntradaErrorViewModelArgs>
    {
        private string _descripcion;

        public override async Task Initialize()
        {
            // The base initialization is awaited before the try, so an exception from it is not
            // handled by this method's catch.
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // A null InputParameter shows the general description.
                Descripcion = InputParameter?.EsCuentaConfianza == true ? GetLocalizedText("DescripcionConfianza") : GetLocalizedText("Descripcion");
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
        /// True, like the new payee confirmation page and unlike the trust-marking signature step.
        /// </summary>
        protected override bool IsNonReturnableCheckpoint
        {
            get => true;
        }

        public AgendaCuentasNuevaEntradaErrorViewModel()
        {
        }
        
        public override bool UsarAspaParaCancelar => true;

        public string Descripcion
        {
            get => _descripcion;
            set
            {
                SetProperty(ref _descripcion, value);
            }
        }

        #region Aceptar
        IMvxAsyncCommand _AceptarCommand;
        public IMvxAsyncCommand AceptarCommand
        {
            // The command is created on first read and then reused. Its can-execute check always
            // returns true, so it never disables the button.
            get => _AceptarCommand
                   ?? (_AceptarCommand = new MvxAsyncCommand(async () => await ExecuteAceptarCommand(),
                                                       () => CanExecuteAceptarCommand()));
        }

        private async Task ExecuteAceptarCommand()
        {
            try
            {
                // This is the same non-animated root-view hint that the confirmation page's cancel
                // command uses.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(animated: false));
            }
            catch (Exception exc)
            {
                await HandleTalvotixError(exc, false);
            }
        }

        private bool CanExecuteAceptarCommand()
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

        private async Task ExecuteVolverAgendaCuentasCommand()
        {
            try
            {
                // This navigates forward to the payee book and does not close this page. The
                // confirmation page can close itself when DesdePeriodicas is set, but this page
                // has no such branch.
                await _navigationService.Navigate<AgendaCuentasViewModel>();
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

        /// <summary>
        /// Back is routed through Aceptar so both leave the same way.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await AceptarCommand.ExecuteAsync();
        }
    }
}

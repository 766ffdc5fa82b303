/*
 * Shows the failure screen for an account-book contact edit; the signing screen navigates here
 * when starting or finishing the edit reports an error. Initialize only sets the localized title.
 * AceptarCommand requests a RootViewPresentationHint change without animation and is also what
 * back navigation runs. VolverAgendaCuentasCommand navigates to AgendaCuentasViewModel. Both
 * commands are created lazily, cached and always executable, and they report errors through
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
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// This class holds no data of its own and serves as the type argument for the wizard base
    /// class; the signing screen navigates here without an instance.
    /// </summary>
    public class AgendaCuentasEditarErrorViewModelArgs : BaseViewModelArgs
    {
        public AgendaCuentasEditarErrorViewModelArgs()
        {
        }
    }

    public class AgendaCuentasEditarErrorViewModel : BaseReturnableWizardViewModel<AgendaCuentasEditarErrorViewModelArgs>
    {
        #region Variables       

        private IMvxAsyncCommand _AceptarCommand;

        private IMvxAsyncCommand _VolverAgendaCuentasCommand;
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        #endregion

        #region Constructor
        public AgendaCuentasEditarErrorViewModel()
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

                // The base Initialize has already completed at this point. A failure here goes to
                // HandleTalvotixError with its second argument true, unlike the command handlers,
                // which pass false.
                Title = GetLocalizedText("Title");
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

        /// <summary>
        /// The command is created on first read and reused afterward; CanExecuteAceptarCommand
        /// always returns true, so this check never disables it.
        /// </summary>
        public IMvxAsyncCommand AceptarCommand => _AceptarCommand ?? (_AceptarCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteAceptarCommand();
        }, () =>
        {
            return CanExecuteAceptarCommand();
        }));

        #region Métodos

        private async Task ExecuteAceptarCommand()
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

        private bool CanExecuteAceptarCommand()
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
        #endregion

        #region Eventos

        /// <summary>
        /// Back navigation runs the same presentation reset as AceptarCommand, including its error
        /// handling.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await AceptarCommand.ExecuteAsync();
        }
        #endregion
    }
}

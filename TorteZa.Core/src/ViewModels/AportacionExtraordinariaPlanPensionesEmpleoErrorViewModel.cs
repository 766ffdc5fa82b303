/*
 * A terminal error screen for the extraordinary contribution flow. The Firma screen navigates here
 * when starting or finalizing the operation does not succeed. It sets its title and offers a
 * single command that resets navigation to the root view. The cancel and back handlers run that
 * same command, so every way of leaving this screen leads back to the start.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using Microsoft.Extensions.Logging;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Adds nothing to BaseViewModelArgs. The Firma screen opens this view model through the
    /// Navigate overload that takes no arguments.
    /// </summary>
    public class AportacionExtraordinariaPlanPensionesEmpleoErrorViewModelArgs : BaseViewModelArgs
    {
        public AportacionExtraordinariaPlanPensionesEmpleoErrorViewModelArgs() : base() { }
    }

    public class AportacionExtraordinariaPlanPensionesEmpleoErrorViewModel : BaseReturnableWizardViewModel<AportacionExtraordinariaPlanPensionesEmpleoErrorViewModelArgs>
    {

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public AportacionExtraordinariaPlanPensionesEmpleoErrorViewModel() : base()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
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

        private IMvxAsyncCommand _volverAInicioCommand;
        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                _volverAInicioCommand ??= new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), () => CanExecuteVolverAInicioCommand());
                return _volverAInicioCommand;
            }
        }

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // RootViewPresentationHint(false) asks the navigation service to change
                // presentation back to the root view instead of popping one screen.
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }

        /// <summary>
        /// Reuses VolverAInicioCommand so that the close button and the command both follow one
        /// path. It returns true after that navigation finishes.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync();
            return true;
        }

        /// <summary>
        /// Back navigation does not return to the signing step; it also goes to the root view.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync();
        }

    }
}

/*
 * Shows an error page in a wizard flow, with its description taken from the Title in its arguments
 * or, failing that, from the localized "ErrorTitle" text. Initialize awaits the base setup first
 * and then sets Descripcion while IsBusy is raised, passing any exception to HandleTalvotixError.
 * The close and back commands are built on first access. Both ask the navigation service for the
 * same RootViewPresentationHint(false) presentation change and report failures through
 * HandleTalvotixError with false as its second argument.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels.Common;
using MvvmCross.Commands;
using MvvmCross.Navigation;
using Timer = System.Timers.Timer;

namespace TorteZa.Core.ViewModels
{
    public class ConsultarCertificadoCuentaErrorViewModelArgs : BaseViewModelArgs
    {
        public string Title { get; set; }
    }

    public class ConsultarCertificadoCuentaErrorViewModel : BaseReturnableWizardViewModel<ConsultarCertificadoCuentaErrorViewModelArgs>
    {
        private string _Descripcion;

        private IMvxAsyncCommand _cerrarCommand;
        private IMvxAsyncCommand _volverCommand;

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public ConsultarCertificadoCuentaErrorViewModel()
        {
        }
        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                // If InputParameter is null or its Title is null, the localized "ErrorTitle" text
                // is used instead, but an empty Title is kept as it is.
                Descripcion = InputParameter?.Title ?? GetLocalizedText("ErrorTitle");
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
            finally
            {
                // This runs in finally so the busy flag clears even when the lookup above throws.
                IsBusy = false;
            }
        }

        public string Descripcion
        {
            get { return _Descripcion; }
            set { SetProperty(ref _Descripcion, value); }
        }

        public IMvxAsyncCommand CerrarCommand
        {
            get
            {
                // The command is created once and the same instance is returned on every later
                // read, so a binding always gets the same object.
                return _cerrarCommand ??
                       (_cerrarCommand = new MvxAsyncCommand(async () =>
                       {
                           await ExecuteCerrarCommand();
                       }));
            }
        }

        private async Task ExecuteCerrarCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        public IMvxAsyncCommand VolverCommand
        {
            get
            {
                return _volverCommand ??
                       (_volverCommand = new MvxAsyncCommand(async () =>
                       {
                           await ExecuteVolverCommand();
                       },
                       CanExecuteVolverCommand));
            }
        }

        private async Task ExecuteVolverCommand()
        {
            try
            {
                await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        /// <summary>
        /// This always returns true, so the back command is never disabled.
        /// </summary>
        private bool CanExecuteVolverCommand()
        {
            return true;
        }
    }
}

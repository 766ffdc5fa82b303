/*
 * Summary screen for the Bizum cancellation flow. It shows the local date and time at which the
 * screen was initialized. IrAInicioCommand returns to the root view through
 * RootViewPresentationHint, and back navigation runs that same command, so the user cannot go back
 * into the finished flow.
 */
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.Converters;
using MvvmCross.Localization;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class BizumBajaResumenViewModelArgs : BaseViewModelArgs
    {
    }

    public class BizumBajaResumenViewModel : BaseReturnableWizardViewModel<BizumBajaResumenViewModelArgs>
    {
        private string _Fecha;
        private string _Hora;
        private IMvxAsyncCommand _irAInicioCommand;

        public BizumBajaResumenViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                // "HH:mm" gives 24-hour time, so 2:05 in the afternoon becomes "14:05".
                Hora = DateTime.Now.ToString("HH:mm");
                // The month abbreviation comes from the current culture. Any dot the culture adds
                // to it is removed and the whole string is upper-cased, giving a form like
                // "05/JAN/…" rather than "05/Jan./…".
                Fecha = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".","").ToUpper();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }
        }

        public string Fecha
        {
            get { return _Fecha; }
            set { SetProperty(ref _Fecha, value); }
        }

        public string Hora
        {
            get { return _Hora; }
            set { SetProperty(ref _Hora, value); }
        }

        public IMvxAsyncCommand IrAInicioCommand
        {
            get
            {
                return _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () =>
                {
                    await ExecuteIrAInicioCommand();
                }, CanExecuteIrAInicioCommand));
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

        private bool CanExecuteIrAInicioCommand()
        {
            return true;
        }

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;


        public override Task OnBackNavigation()
        {
            // Returns the command's task, so awaiting back navigation waits for the move to the
            // root view.
            return IrAInicioCommand.ExecuteAsync();
        }

    }
}

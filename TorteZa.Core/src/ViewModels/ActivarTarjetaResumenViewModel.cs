/*
 * Shows a closing summary built from values in its arguments plus the current date, and offers one
 * command to move on. Back navigation reuses IrAInicioCommand, which calls
 * ShowHomeResumeOnOperationFinished, while cancel passes RootViewPresentationHint(true) to the
 * navigation service.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Tarjetas;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class ActivarTarjetaResumenViewModelArgs : BaseViewModelArgs
    {
        public string NombreTarjeta { get; set; }

        public string NumeroTarjeta { get; set; }

        public string FechaOperacion { get; set; }

        public string NumIdentificacion { get; set; }
    }

    public class ActivarTarjetaResumenViewModel : BaseWizardViewModel<ActivarTarjetaResumenViewModelArgs>
    {
        public override bool OcultarToolbarInferior => true;

        private string _NumOperacion;
        private string _FechaOperacion;
        private string _NombreTarjeta;
        private string _Tarjeta;
        private string _Identificacion;
        private IMvxAsyncCommand _irAInicioCommand;

        public ActivarTarjetaResumenViewModel()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The null-conditional reads leave these fields null, rather than throwing, when
                // no arguments were passed. NumeroTarjeta is shown through Tarjeta and
                // NumIdentificacion through Identificacion.
                NombreTarjeta = InputParameter?.NombreTarjeta;
                Tarjeta = InputParameter?.NumeroTarjeta;
                // The date is taken from the device clock at initialization. In this custom
                // format, the slash is replaced by the current culture's date separator.
                FechaOperacion = DateTime.Now.ToString("dd/MM/yyyy");
                Identificacion = InputParameter?.NumIdentificacion;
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
        public string NumOperacion
        {
            get => _NumOperacion;
            set => SetProperty(ref _NumOperacion, value);
        }

        public string FechaOperacion
        {
            get => _FechaOperacion;
            set => SetProperty(ref _FechaOperacion, value);
        }

        public string NombreTarjeta
        {
            get => _NombreTarjeta;
            set => SetProperty(ref _NombreTarjeta, value);
        }

        public string Tarjeta
        {
            get => _Tarjeta;
            set => SetProperty(ref _Tarjeta, value);
        }

        public string Identificacion
        {
            get => _Identificacion;
            set => SetProperty(ref _Identificacion, value);
        }

        public IMvxAsyncCommand IrAInicioCommand
            => _irAInicioCommand ?? (_irAInicioCommand = new MvxAsyncCommand(async () => await ExecuteIrAInicioCommand(), () => CanExecuteIrAInicioCommand()));

        private async Task ExecuteIrAInicioCommand()
        {
            try
            {
                await ShowHomeResumeOnOperationFinished();
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        private bool CanExecuteIrAInicioCommand()
        {
            // The command is always enabled, so nothing ever needs to raise its can-execute
            // change.
            return true;
        }

        public override Task<bool> OnCancelRequested()
        {
            // Returns the navigation service's result for the hint. The true flag differs from the
            // false that the listing screen passes when no items are pending.
            return _navigationService.ChangePresentation(new RootViewPresentationHint(true));
        }

        public override Task OnBackNavigation()
        {
            // Going back executes IrAInicioCommand, so it behaves like the on-screen button and
            // its errors go through the same HandleTalvotixError path.
            return IrAInicioCommand.ExecuteAsync();
        }
    }
}

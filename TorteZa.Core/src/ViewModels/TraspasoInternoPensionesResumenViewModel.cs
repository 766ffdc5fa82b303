/*
 * Summary screen of an internal pension plan transfer. Initialize copies the account number, the
 * source and destination plan names, the transfer type, the amount and today's date from the input
 * arguments into bindable properties, and raises IsBusy while it runs. It offers two exits:
 * VerOrdenesCommand closes the whole wizard, and VolverAInicioCommand returns to the app's root
 * view. Cancel requests and back navigation both run VolverAInicioCommand.
 */
using TorteZa.Core.ViewModels;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services.AdobeAnalyticsService;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Only the transfer data is passed in; this screen receives no operation id.
    /// </summary>
    public class TraspasoInternoPensionesResumenViewModelArgs : BaseViewModelArgs
    {
        public TraspasoInternoPensionesItemViewModel DatosTraspasoInterno { get; set; }
    }


    public class TraspasoInternoPensionesResumenViewModel : BaseReturnableWizardViewModel<TraspasoInternoPensionesResumenViewModelArgs>
    {
        private string _NumeroCuentaPlanPensiones;
        private string _NombrePlanPensionOrigen;
        private string _NombrePlanPensionDestino;
        private bool _TraspasoTotal;
        private string _Tipo;
        private string _Importe;
        private string _FechaOperacion;
        private IMvxAsyncCommand _VerOrdenesCommand;
        private IMvxAsyncCommand _volverAInicioCommand;

        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;

        public TraspasoInternoPensionesResumenViewModel() : base()
        {
        }

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                // Any failure while reading the arguments goes to HandleTalvotixError, and finally
                // clears IsBusy in every case.
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // Each null-conditional chain leaves its label null when any link is missing.
                NumeroCuentaPlanPensiones = this.InputParameter?.DatosTraspasoInterno?.CuentasPlanPensionesSeleccionada?.Numero;
                NombrePlanPensionOrigen = this.InputParameter?.DatosTraspasoInterno?.PlanPensionesOrigen?.Nombre;
                NombrePlanPensionDestino = this.InputParameter?.DatosTraspasoInterno?.PlanPensionesDestino?.Nombre;
                // This read has no null checks, so missing arguments throw here and the remaining
                // properties stay unset.
                TraspasoTotal = InputParameter.DatosTraspasoInterno.TraspasoTotal;
                // This screen uses the Total and Parcial keys; TraspasoTotal must already be set,
                // because Tipo is derived from it.
                Tipo = TraspasoTotal ? GetLocalizedText("Total") : GetLocalizedText("Parcial");
                // The amount is shown through its own ToString, with no localized template. The
                // whole chain is null when InputParameter or DatosTraspasoInterno is null.
                Importe = this.InputParameter?.DatosTraspasoInterno?.Importe.ToString();
                // Today's date, with the period that some cultures put on abbreviated month names
                // removed.
                FechaOperacion = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "");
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

        public string NumeroCuentaPlanPensiones
        {
            get => _NumeroCuentaPlanPensiones;
            set => SetProperty(ref _NumeroCuentaPlanPensiones, value);
        }

        public string NombrePlanPensionOrigen
        {
            get => _NombrePlanPensionOrigen;
            set => SetProperty(ref _NombrePlanPensionOrigen, value);
        }

        public string NombrePlanPensionDestino
        {
            get => _NombrePlanPensionDestino;
            set => SetProperty(ref _NombrePlanPensionDestino, value);
        }

        public bool TraspasoTotal
        {
            get => _TraspasoTotal;
            set => SetProperty(ref _TraspasoTotal, value);
        }


        public string Tipo
        {
            get => _Tipo;
            set => SetProperty(ref _Tipo, value);
        }

        public string Importe
        {
            get => _Importe;
            set => SetProperty(ref _Importe, value);
        }
        public string FechaOperacion
        {
            get => _FechaOperacion;
            set => SetProperty(ref _FechaOperacion, value);
        }

        public IMvxAsyncCommand VerOrdenesCommand
        {
            get
            {
                // The command is cached on first read; its CanExecute is always true.
                _VerOrdenesCommand = _VerOrdenesCommand ?? new MvxAsyncCommand(async () => await ExecuteVerOrdenesCommand(), () => CanExecuteVerOrdenesCommand());
                return _VerOrdenesCommand;
            }
        }

        private async Task ExecuteVerOrdenesCommand()
        {
            try
            {
                // CloseWizardPresentationHint with false closes the wizard; errors are handled
                // here instead of being passed to the caller.
                await _navigationService.ChangePresentation(new CloseWizardPresentationHint(false));
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        private bool CanExecuteVerOrdenesCommand()
        {
            return true;
        }

        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                // The command is cached, so the view, OnCancelRequested and OnBackNavigation all
                // use one instance.
                _volverAInicioCommand = _volverAInicioCommand ?? new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), () => CanExecuteVolverAInicioCommand());
                return _volverAInicioCommand;
            }
        }

        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // Returns to the root view; errors are caught here instead of being passed to the
                // caller.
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
        /// <inheritdoc/>
        public override async Task<bool> OnCancelRequested()
        {
            // The command catches its own errors, so this reports true once it finishes, whether
            // or not navigation succeeded.
            await VolverAInicioCommand.ExecuteAsync();
            return true;
        }

        /// <inheritdoc/>
        public override async Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync();
        }
    }
}

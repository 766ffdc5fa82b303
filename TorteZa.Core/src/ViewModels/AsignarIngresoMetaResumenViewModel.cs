/*
 * Read-only summary step of the assign-to-goal flow. Initialize shows IsBusy for a 500 ms delay,
 * then copies the account, goal name, amount, date and time from the navigation arguments into
 * bindable properties, and takes the holder name from App.Usuario. Cancel and back navigation both
 * run VolverAInicioCommand, so either one returns to MisFinanzasViewModel with TabMetaSeleccionado
 * set to true.
 */
using System;
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers.Meta;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.Presenters;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Inputs for the summary screen. MetaDestino carries the whole goal item, but only its Nombre
    /// is displayed.
    /// </summary>
    public class AsignarIngresoMetaResumenViewModelArgs : BaseViewModelArgs
    {
        public string CuentaMetaAsociada { get; set; }
        public MetaItemViewModel MetaDestino { get; set; }
        public AmountViewModel Importe { get; set; }
        public string FechaOperacion { get; set; }
        public string HoraOperacion { get; set; }
    }
    public class AsignarIngresoMetaResumenViewModel : BaseReturnableWizardViewModel<AsignarIngresoMetaResumenViewModelArgs>
    {
        private string _Titular;
        private string _cuentaOrigen;
        private string _metaDestino;
        private AmountViewModel _importe;
        private string _fechaOperacion;
        private string _horaOperacion;

        protected override bool IsNonReturnableCheckpoint => false;

        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                
                // The properties are filled only after this 500 ms wait, while IsBusy is still
                // true.
                await Task.Delay(500);
                Titular = App.Usuario.NombreCompleto;
                // If InputParameter is null, each null-conditional assignment here yields null
                // instead of throwing.
                CuentaOrigen = InputParameter?.CuentaMetaAsociada;
                // This throws if InputParameter is set but MetaDestino is null, because only
                // InputParameter is null-checked. HandleTalvotixError catches it.
                MetaDestino = InputParameter?.MetaDestino.Nombre;
                Importe = InputParameter?.Importe;
                FechaOperacion = InputParameter?.FechaOperacion;
                HoraOperacion = InputParameter?.HoraOperacion;
            }
            catch (Exception e)
            {
                // The true flag matches the other Initialize methods in this flow and differs from
                // the command handlers.
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }


        }
        
        public string Titular
        {
            get => _Titular;
            set => SetProperty(ref _Titular, value);
        }

        public string CuentaOrigen
        {
            get => _cuentaOrigen;
            set => SetProperty(ref _cuentaOrigen, value);
        }

        public string MetaDestino
        {
            get => _metaDestino;
            set => SetProperty(ref _metaDestino, value);
        }

        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }

        public string FechaOperacion
        {
            get => _fechaOperacion;
            set => SetProperty(ref _fechaOperacion, value);
        }

        public string HoraOperacion
        {
            get => _horaOperacion;
            set => SetProperty(ref _horaOperacion, value);
        }


        private IMvxAsyncCommand _volverAInicioCommand;
        /// <summary>
        /// Created once on first access. Cancel and back navigation both execute it, so the exit
        /// destination is defined only here.
        /// </summary>
        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ??= new MvxAsyncCommand(async () => await ExecuteVolverAInicioCommand(), CanExecuteVolverAInicioCommand);
        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {
                // TabMetaSeleccionado is set to true so the finances screen opens with that tab
                // chosen.
                var parameters = new MisFinanzasViewModelArgs { TabMetaSeleccionado = true };
                await _navigationService.Navigate<MisFinanzasViewModel, MisFinanzasViewModelArgs>(parameters);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e);
            }
        }
        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }
        
        /// <summary>
        /// Reports true once the navigation has been awaited, even if the command's catch handled a
        /// navigation error.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync();
            return true;
        }

        /// <summary>
        /// Back navigation uses the same command as cancel, so both reach the same screen.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync();
        }
    }
}

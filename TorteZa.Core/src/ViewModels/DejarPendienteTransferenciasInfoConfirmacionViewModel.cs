/*
 * A closing screen for a wizard. It reads a message and a red-expiry flag from its navigation
 * arguments and exposes them as bindable properties. It offers one command, which resets the
 * presentation to the root view. Both cancel (the close button) and back navigation run that same
 * command.
 */
using TorteZa.Core.Converters;
using TorteZa.Core.Helpers;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Models;
using TorteZa.Core.Presenters;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.MultiFirma;
using MvvmCross.Commands;
using Constants = TorteZa.Core.Services.AdobeAnalyticsService.Constants;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments given when navigating here. Initialize copies both values into the view model's
    /// own bindable properties, and nothing reads them again afterwards.
    /// </summary>
    public class DejarPendienteTransferenciasInfoConfirmacionViewModelArgs: BaseViewModelArgs
    {        
        public bool EsFechaCaducidadRoja {  get; set; }        
        public string Mensaje { get; set; }
       
    }
    public class DejarPendienteTransferenciasInfoConfirmacionViewModel : BaseReturnableWizardViewModel<DejarPendienteTransferenciasInfoConfirmacionViewModelArgs>
    {
        protected override bool IsNonReturnableCheckpoint => true;
        public override bool UsarAspaParaCancelar => true;
        #region "Constructor"
        public DejarPendienteTransferenciasInfoConfirmacionViewModel() { }

        #endregion
        #region "Inicialización"

        /// <summary>
        /// Runs the base initialization first, then fills the title, message and flag. IsBusy is
        /// raised only for this step, and the finally block clears it even after the error handler
        /// has run.
        /// </summary>
        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                IsBusy = true;
                Title = GetLocalizedText("Title");
                // The null-conditional means a missing argument object leaves Mensaje null rather
                // than throwing at this line.
                Mensaje = InputParameter?.Mensaje;
                EsFechaCaducidadRoja = (bool)(InputParameter?.EsFechaCaducidadRoja);
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex, true);
            }
            finally
            {
                IsBusy = false;
            }

        }

        #endregion
        #region "ICommands"
        private IMvxAsyncCommand _volverAInicioCommand;
        #endregion
        #region Command Bindings
        /// <summary>
        /// Built on first access and cached in _volverAInicioCommand. View bindings,
        /// OnCancelRequested and OnBackNavigation therefore all execute the same instance.
        /// </summary>
        public IMvxAsyncCommand VolverAInicioCommand
        {
            get
            {
                return _volverAInicioCommand = _volverAInicioCommand ?? new MvxAsyncCommand(async () =>
                {
                    await ExecuteVolverAInicioCommand();
                },
                    () => CanExecuteVolverAInicioCommand()
                    );
            }
        }
        #endregion
        #region Command Execute   
        private async Task ExecuteVolverAInicioCommand()
        {
            try
            {               
                // RootViewPresentationHint asks the presenter to return to the root view. Any
                // exception is passed to HandleTalvotixError instead of escaping the async
                // command.
                await _navigationService.ChangePresentation(new RootViewPresentationHint());
            }
            catch (Exception ex)
            {
                await this.HandleTalvotixError(ex);
            }            
        }

        private bool CanExecuteVolverAInicioCommand()
        {
            return true;
        }
        #endregion

        #region "Getters y Setters"
        private string _mensaje;
        public string Mensaje
        {
            get => _mensaje;
            // SetProperty raises the change notification only when the new value differs, which is
            // what refreshes the bound message.
            set => SetProperty(ref _mensaje, value);
        }

        private bool _esFechaCaducidadRoja;
        public bool EsFechaCaducidadRoja
        {
            get => _esFechaCaducidadRoja;
            set => SetProperty(ref _esFechaCaducidadRoja, value);
        }

        #endregion
        #region "Métodos Privados"      
        /// <summary>
        /// Cancelling runs the return-to-root command and, once that finishes, returns true to the
        /// caller.
        /// </summary>
        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync(null);
            return true;
        }

        /// <summary>
        /// Back navigation does the same as cancel. Neither override calls the base implementation,
        /// so both lead only to the root view.
        /// </summary>
        public override async Task OnBackNavigation()
        {
            await VolverAInicioCommand.ExecuteAsync(null);
        }
        #endregion


    }


}

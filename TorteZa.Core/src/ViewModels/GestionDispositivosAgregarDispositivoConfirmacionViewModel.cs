using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for the outcome screen of adding this device: whether it failed, and whether the
    /// failure was a device that could not be removed.
    /// </summary>
    public class GestionDispositivosAgregarDispositivoConfirmacionViewModelArgs : BaseViewModelArgs
    {
        public bool EsError { get; set; }

        public bool MensajeErrorEliminar { get; set; }
    }

    /// <summary>
    /// Outcome screen of the secure-device registration, also shown by the device list for a removal
    /// it cannot do; the input picks the texts.
    /// </summary>
    public class GestionDispositivosAgregarDispositivoConfirmacionViewModel : BaseReturnableWizardViewModel<GestionDispositivosAgregarDispositivoConfirmacionViewModelArgs>
    {
        private string _tituloMensaje = string.Empty;
        private string _instruccionesMensaje = string.Empty;
        private IMvxAsyncCommand _volverAInicioCommand;

        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                Title = GetLocalizedText("Title");
                EsError = InputParameter?.EsError ?? false;
                string clave = !EsError ? "Exito" : InputParameter.MensajeErrorEliminar ? "ErrorEliminar" : "Error";
                TituloMensaje = GetLocalizedText("Titulo" + clave);
                InstruccionesMensaje = GetLocalizedText("Instrucciones" + clave);
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex);
            }
        }

        public bool EsError { get; private set; }

        public string TituloMensaje
        {
            get => _tituloMensaje;
            set => SetProperty(ref _tituloMensaje, value);
        }

        public string InstruccionesMensaje
        {
            get => _instruccionesMensaje;
            set => SetProperty(ref _instruccionesMensaje, value);
        }

        public IMvxAsyncCommand VolverAInicioCommand => _volverAInicioCommand ??= new MvxAsyncCommand(
            async () => await _navigationService.ChangePresentation(new RootViewPresentationHint(false)));

        public override async Task<bool> OnCancelRequested()
        {
            await VolverAInicioCommand.ExecuteAsync();
            return true;
        }
    }
}

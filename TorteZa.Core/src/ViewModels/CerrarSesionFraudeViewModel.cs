namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Arguments for the screen shown when a session is closed for suspected fraud: whether the
    /// anti-fraud SDK closed it (true) or the bank's post-login check refused it (false).
    /// </summary>
    public class CerrarSesionFraudeViewModelArgs
    {
        public bool SesionCerradaWelremex { get; set; }
    }

    /// <summary>
    /// Tells the customer that the session was closed for security; accepting, or going back,
    /// logs them out to the public home.
    /// </summary>
    public class CerrarSesionFraudeViewModel : BaseWizardViewModel<CerrarSesionFraudeViewModelArgs>
    {
        private IMvxCommand _aceptarCommand;

        public bool SesionCerradaWelremex => InputParameter?.SesionCerradaWelremex ?? false;

        public override async Task Initialize()
        {
            await base.Initialize();
            Title = GetLocalizedText("Title");
        }

        public IMvxCommand AceptarCommand => _aceptarCommand ??= new MvxCommand(() => CloseSesionExecute(true));

        public override Task<bool> OnCancelRequested()
        {
            CloseSesionExecute(true);
            return Task.FromResult(true);
        }
    }
}

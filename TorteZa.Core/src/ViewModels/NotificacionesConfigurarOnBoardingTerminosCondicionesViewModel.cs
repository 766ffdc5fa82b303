namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Terms and conditions step of the notifications wizard.
    /// </summary>
    public class NotificacionesConfigurarOnBoardingTerminosCondicionesViewModel : BaseWizardViewModel
    {
    }
}

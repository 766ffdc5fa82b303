namespace TorteZa.Core.ViewModels.Depositos
{
    /// <summary>
    /// Cancellation of a deposit, opened from the deposit's operations (partial or total
    /// cancellation) once the customer confirms it. No contract or service of the app cancels a
    /// deposit, so the screen holds only its title.
    /// </summary>
    public class DepositosCancelacionViewModel : BaseWizardViewModel
    {
        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            Title = GetLocalizedText("Title");
        }
    }
}

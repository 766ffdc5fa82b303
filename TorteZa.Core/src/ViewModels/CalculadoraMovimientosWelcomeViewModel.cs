namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Welcome of the movements calculator, opened from the account, card and finance movement
    /// lists.
    /// </summary>
    public class CalculadoraMovimientosWelcomeViewModel : BaseViewModel
    {
        public override async Task Initialize()
        {
            await base.Initialize();
            Title = GetLocalizedText("Title");
        }
    }
}

using System.Threading.Tasks;
using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The one-off pension plan contribution's error step, reached when the simulation, the start or
    /// the signing is refused. Leaving it goes back to the root view, not into the signing.
    /// </summary>
    public class AportacionExtraordinariaPensionesErrorViewModel : BaseReturnableWizardViewModel
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            Title = GetLocalizedText("Title");
        }

        public override async Task<bool> OnCancelRequested()
        {
            await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
            return true;
        }
    }
}

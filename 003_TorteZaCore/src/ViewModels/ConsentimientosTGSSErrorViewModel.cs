using System;
using System.Threading.Tasks;
using TorteZa.Core.Presenters;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Failure screen of the consent wizard; leaving it goes back to the root screen.
    /// </summary>
    public class ConsentimientosTGSSErrorViewModel : BaseReturnableWizardViewModel
    {
        protected override bool IsNonReturnableCheckpoint => true;

        public override bool UsarAspaParaCancelar => true;

        public override async Task Initialize()
        {
            await base.Initialize();
            try
            {
                Title = GetLocalizedText("Title");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex, false);
            }
        }

        public override async Task<bool> OnCancelRequested()
        {
            return await _navigationService.ChangePresentation(new RootViewPresentationHint(false));
        }
    }
}

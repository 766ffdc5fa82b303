/*
 * Summary screen for postponing a movement: it localizes its title and leaves the postponement
 * flow to the base class. Once the finish command completes, it opens a shared confirmation screen
 * that leads on to the home summary.
 */
using System.Threading.Tasks;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.Managers;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    public class ResumenAplazarMovimientoViewModel : ResumenAplazarOperacionBaseViewModel<ResumenAplazarMovimientoViewModelArg>
    {
        public ResumenAplazarMovimientoViewModel(IAplazarOperacionManager aplazarOperacionesManager, IDocumentManager documentManager)
            : base(aplazarOperacionesManager, documentManager)
        { }

        public override Task Initialize()
        {
            // Title is set before the base initialization runs.
            Title = GetLocalizedText("Title");
            return base.Initialize();
        }

        protected override async Task OnExecuteFinalizarCommandCompleted()
        {
            // Any {0} in the localized message receives Plazo. With both destination args fields
            // null, the home summary opens without arguments.
            ConfirmationViewModelArg arg = new()
            {
                Title = GetLocalizedText("Confirmation_Title"),
                PageTitle = GetLocalizedText("Confirmation_PageTitle"),
                Message = string.Format(GetLocalizedText("Confirmation_Message"), Plazo),
                AdditionalInfo = GetLocalizedText("Confirmation_AdditionalInfo"),
                ButtonText = GetLocalizedText("Confirmation_ButtonText"),
                DestinationViewModelTypeName = typeof(HomeResumenViewModel).FullName,
                DestinationViewModelArgsTypeName = null,
                DestinationViewModelArgsJson = null
            };

            await _navigationService.Navigate<ConfirmationViewModel, ConfirmationViewModelArg>(arg);
        }
    }
}

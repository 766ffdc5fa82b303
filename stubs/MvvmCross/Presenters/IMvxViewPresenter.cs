// Stand-in for MvvmCross's IMvxViewPresenter: the host's part that shows a view for a view model
// and acts on presentation hints (closing included).
using MvvmCross.ViewModels;

namespace MvvmCross.Presenters
{
    public interface IMvxViewPresenter
    {
        Task<bool> Show(MvxViewModelRequest request);

        Task<bool> ChangePresentation(MvxPresentationHint hint);
    }
}

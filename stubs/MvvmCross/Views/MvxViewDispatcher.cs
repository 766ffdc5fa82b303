// Stand-in for MvvmCross's view dispatcher: hands requests and hints to the view presenter. A
// plain host has no UI thread of its own, so main-thread work runs at once.
using MvvmCross.Presenters;
using MvvmCross.ViewModels;

namespace MvvmCross.Views
{
    public class MvxViewDispatcher : IMvxViewDispatcher
    {
        public MvxViewDispatcher(IMvxViewPresenter presenter)
        {
            Presenter = presenter;
        }

        public IMvxViewPresenter Presenter { get; }

        public virtual Task<bool> ShowViewModel(MvxViewModelRequest request) => Presenter.Show(request);

        public virtual Task<bool> ChangePresentation(MvxPresentationHint hint) => Presenter.ChangePresentation(hint);

        public virtual Task ExecuteOnMainThreadAsync(Func<Task> action) => action();
    }
}

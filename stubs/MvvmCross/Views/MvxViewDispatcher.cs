// Stand-in for MvvmCross's view dispatcher: hands requests and hints to the view presenter. A
// plain host has no UI thread of its own, so main-thread work runs at once; it and the presenter's
// work run one at a time, as on the UI thread, so that a view model closing itself from its own
// thread waits until its view has come up, and a property that it changes meanwhile reaches the view
// either before the view reads it or after the view listens.
using MvvmCross.Presenters;
using MvvmCross.ViewModels;

namespace MvvmCross.Views
{
    public class MvxViewDispatcher : IMvxViewDispatcher
    {
        readonly object uiThread = new();

        public MvxViewDispatcher(IMvxViewPresenter presenter)
        {
            Presenter = presenter;
        }

        public IMvxViewPresenter Presenter { get; }

        public virtual Task<bool> ShowViewModel(MvxViewModelRequest request)
        {
            lock (uiThread)
                return Presenter.Show(request);
        }

        public virtual Task<bool> ChangePresentation(MvxPresentationHint hint)
        {
            lock (uiThread)
                return Presenter.ChangePresentation(hint);
        }

        public virtual Task ExecuteOnMainThreadAsync(Func<Task> action)
        {
            lock (uiThread)
                return action();
        }
    }
}

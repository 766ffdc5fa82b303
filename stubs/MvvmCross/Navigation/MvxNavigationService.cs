// Stand-in for MvvmCross's MvxNavigationService. Navigating loads the view model through the
// loader (IoC construction, Prepare, Prepare(parameter), Initialize) and hands it to the view
// dispatcher. A navigation that waits for a result completes when the view model is closed with
// one, with default when its view goes away without one, and is cancelled with its token.
using MvvmCross.IoC;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;
using MvvmCross.Views;

namespace MvvmCross.Navigation
{
    public class MvxNavigationService : IMvxNavigationService
    {
        public MvxNavigationService(IMvxViewModelLoader viewModelLoader, IMvxViewDispatcher viewDispatcher, IMvxIoCProvider iocProvider)
        {
            ViewModelLoader = viewModelLoader;
            ViewDispatcher = viewDispatcher;
            IocProvider = iocProvider;
        }

        protected IMvxViewModelLoader ViewModelLoader { get; }

        protected IMvxViewDispatcher ViewDispatcher { get; }

        protected IMvxIoCProvider IocProvider { get; }

        public virtual Task<bool> Navigate(Type viewModelType, IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default)
            => Show(ViewModelLoader.LoadViewModel(viewModelType), presentationBundle, cancellationToken);

        public virtual Task<bool> Navigate<TParameter>(Type viewModelType, TParameter param, IMvxBundle presentationBundle = null,
            CancellationToken cancellationToken = default)
            => Show(ViewModelLoader.LoadViewModel(viewModelType, param), presentationBundle, cancellationToken);

        public virtual Task<bool> Navigate<TViewModel>(IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default)
            where TViewModel : IMvxViewModel
            => Navigate(typeof(TViewModel), presentationBundle, cancellationToken);

        public virtual Task<bool> Navigate<TViewModel, TParameter>(TParameter param, IMvxBundle presentationBundle = null,
            CancellationToken cancellationToken = default)
            where TViewModel : IMvxViewModel<TParameter>
            => Show(ViewModelLoader.LoadViewModel(typeof(TViewModel), param), presentationBundle, cancellationToken);

        public virtual Task<TResult> Navigate<TViewModel, TResult>(IMvxBundle presentationBundle = null, CancellationToken cancellationToken = default)
            where TViewModel : IMvxViewModelResult<TResult>
            => ShowForResult<TResult>(ViewModelLoader.LoadViewModel(typeof(TViewModel)), presentationBundle, cancellationToken);

        public virtual Task<TResult> Navigate<TViewModel, TParameter, TResult>(TParameter param, IMvxBundle presentationBundle = null,
            CancellationToken cancellationToken = default)
            where TViewModel : IMvxViewModel<TParameter, TResult>
            => ShowForResult<TResult>(ViewModelLoader.LoadViewModel(typeof(TViewModel), param), presentationBundle, cancellationToken);

        public virtual Task<bool> Close(IMvxViewModel viewModel, CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            return ViewDispatcher.ChangePresentation(new MvxClosePresentationHint(viewModel));
        }

        /// <summary>The result goes to the waiter before the view closes, so the view going away
        /// can't hand it default first.</summary>
        public virtual Task<bool> Close<TResult>(IMvxViewModelResult<TResult> viewModel, TResult result, CancellationToken cancellationToken = default)
        {
            viewModel.CloseCompletionSource?.TrySetResult(result);
            return Close(viewModel, cancellationToken);
        }

        public virtual Task<bool> ChangePresentation(IMvxPresentationHint hint, CancellationToken cancel = default)
        {
            cancel.ThrowIfCancellationRequested();
            return hint is MvxPresentationHint presentationHint ? ViewDispatcher.ChangePresentation(presentationHint) : Task.FromResult(false);
        }

        protected virtual Task<bool> Show(IMvxViewModel viewModel, IMvxBundle presentationBundle, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            return ViewDispatcher.ShowViewModel(new MvxViewModelRequest(viewModel, presentationBundle));
        }

        protected virtual async Task<TResult> ShowForResult<TResult>(IMvxViewModel viewModel, IMvxBundle presentationBundle,
            CancellationToken cancellationToken)
        {
            var resultViewModel = (IMvxViewModelResult<TResult>)viewModel;
            var closed = new TaskCompletionSource<object>(TaskCreationOptions.RunContinuationsAsynchronously);
            resultViewModel.CloseCompletionSource = closed;
            // Cancelling only cancels the waiting task here and leaves the view model shown,
            // whereas MvvmCross also closes the view model when the token fires.
            using (cancellationToken.Register(() => closed.TrySetCanceled(cancellationToken)))
            {
                if (!await Show(viewModel, presentationBundle, cancellationToken))
                    return default;
                return await closed.Task is TResult result ? result : default;
            }
        }
    }
}

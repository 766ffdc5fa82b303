/*
 * MvvmCross view model contract exposing a settable TaskCompletionSource used as its close result.
 */
namespace TorteZa.Core.ViewModels
{
    public interface IMvxViewModelResultCustom<TResult> : MvvmCross.ViewModels.IMvxViewModel
    {
        TaskCompletionSource<object> CloseCompletionSource { get; set; }
    }
}

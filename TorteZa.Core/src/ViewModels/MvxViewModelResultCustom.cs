/*
 * Adds a close completion source to MvxViewModel for returning a result. If the view is destroyed
 * while finishing and the source is still pending, it is cancelled, so anything awaiting its Task
 * gets a cancellation instead of waiting indefinitely.
 */
using System.Threading.Tasks;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    // IMvxViewModelResultCustom<TResult> is declared once, in IMvxViewModelResultCustom.cs.

    /// <summary>
    /// Base class for ViewModel childs.
    /// </summary>
    public class MvxViewModelResultCustom<TResult> : MvxViewModel, IMvxViewModelResultCustom<TResult>
	{
        public TaskCompletionSource<object> CloseCompletionSource { get; set; }

        /// <inheritdoc />
        public override void ViewDestroy(bool viewFinishing = true)
        {
            // A view destroyed without finishing leaves the source pending.
            if (viewFinishing && CloseCompletionSource != null && !CloseCompletionSource.Task.IsCompleted && !CloseCompletionSource.Task.IsFaulted)
            {
                CloseCompletionSource.TrySetCanceled();
            }

            base.ViewDestroy(viewFinishing);
        }
    }
}

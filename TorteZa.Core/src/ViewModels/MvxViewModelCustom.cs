using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <inheritdoc />
    public interface IMvxViewModelCustom<TInput, TResult> : IMvxViewModel<TInput>, IMvxViewModelResultCustom<TResult>
    {
        /// <summary>
        /// Called by a View presenter to populate the fields of your view model
        /// </summary>
        /// <param name="parameter"></param>
        void Prepare(TInput parameter);
    }

    /// <summary>
    /// Base class for ViewModel childs.
    /// </summary>
    public abstract class MvxViewModelCustom<TParameter, TResult> : MvxViewModelResultCustom<TResult>, IMvxViewModelCustom<TParameter, TResult>
    {
        /// <inheritdoc />
        public abstract void Prepare(TParameter parameter);
    }
}

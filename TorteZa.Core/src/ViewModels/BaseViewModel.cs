using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Base generic class for ViewModels
    /// </summary>
    public abstract class BaseViewModel : BaseViewModel<string, BoolViewModelResult>
    {
    }

    /// <summary>
    /// Base generic class for ViewModels
    /// </summary>
    public abstract class BaseViewModel<TParameter> : BaseViewModel<TParameter, BoolViewModelResult>
    {
    }
}

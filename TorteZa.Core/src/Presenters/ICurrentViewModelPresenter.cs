/*
 * Holds a settable MvvmCross view model as the current one.
 */
using MvvmCross.ViewModels;

namespace TorteZa.Core.Presenters
{
    public interface ICurrentViewModelPresenter
    {
        IMvxViewModel CurrentViewModel { get; set; } 
    }
}

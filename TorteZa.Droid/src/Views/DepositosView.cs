using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The customer's deposits, opened from the products list.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.DepositosView")]
    public class DepositosView : BaseMenuOperarFragment<DepositosViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_depositos;
    }
}

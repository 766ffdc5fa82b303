using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// My finances: the customer's income, expenses, day-to-day movements and savings goals.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frameLayoutMainView, true)]
    [Register("torteza.droid.views.MisFinanzasView")]
    public class MisFinanzasView : BaseMenuOperarFragment<MisFinanzasViewModel>
    {
        protected override int FragmentId => Resource.Layout.MisFinanzasView;
    }
}

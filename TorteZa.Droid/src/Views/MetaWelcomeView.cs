using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The entry of the savings goals account opening, opened from my finances.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainContent, true)]
    [Register("torteza.droid.views.MetaWelcomeView")]
    public class MetaWelcomeView : BaseFragment<MetaWelcomeViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_meta_welcome;
    }
}

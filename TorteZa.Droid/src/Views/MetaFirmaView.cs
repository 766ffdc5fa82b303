using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of the savings goals account opening.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainContent, true)]
    [Register("torteza.droid.views.MetaFirmaView")]
    public class MetaFirmaView : BaseFragment<MetaFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_meta_firma;
    }
}

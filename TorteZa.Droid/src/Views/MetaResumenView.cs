using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of the opened savings goals account, with its contract and annex.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainContent, true)]
    [Register("torteza.droid.views.MetaResumenView")]
    public class MetaResumenView : BaseFragment<MetaResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_meta_resumen;
    }
}

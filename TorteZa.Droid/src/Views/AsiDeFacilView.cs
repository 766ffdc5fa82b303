using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The list of help videos, with its search and favourites filter.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.FragmentNavHostContentMain, true)]
    [Register("torteza.droid.views.AsiDeFacilView")]
    public class AsiDeFacilView : BaseFragment<AsiDeFacilViewModel>
    {
        protected override int FragmentId => Resource.Layout.asi_de_facil_fragment;
    }
}

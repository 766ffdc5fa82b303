using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The filters of the help videos list, handed back when closed.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.FragmentNavHostContentMain, true)]
    [Register("torteza.droid.views.AsiDeFacilFiltrosView")]
    public class AsiDeFacilFiltrosView : BaseFragment<AsiDeFacilFiltrosViewModel>
    {
        protected override int FragmentId => Resource.Layout.asi_de_facil_filtros_fragment;
    }
}

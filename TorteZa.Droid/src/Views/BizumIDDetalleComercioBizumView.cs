using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The detail of a shop that the user signs in to with Bizum ID.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frame_container, addToBackStack: true,
                             popBackStackImmediateFlag: MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.Inclusive)]
    [Register("torteza.droid.views.BizumIDDetalleComercioBizumView")]
    public class BizumIDDetalleComercioBizumView : BaseFragment<BizumIDDetalleComercioBizumViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_bizum_i_d_detalle_comercio_bizum;
    }
}

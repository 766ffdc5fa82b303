using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The latest Bizum activity: payments and requests, and purchases in shops, by day.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, addToBackStack: true)]
    [Register("torteza.droid.views.BizumUltimaActividadView")]
    public class BizumUltimaActividadView : BaseFragment<BizumUltimaActividadViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_bizumultimaactividad;
    }
}

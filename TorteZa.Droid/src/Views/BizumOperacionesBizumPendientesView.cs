/*
 * Fragment listing pending Bizum requests, shown in main_content of the MainViewModel activity and
 * added to the back stack, with no code of its own beyond its layout.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The pending Bizum requests, grouped by day.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, addToBackStack: true)]
    [Register("torteza.droid.views.BizumOperacionesBizumPendientesView")]
    public class BizumOperacionesBizumPendientesView : BaseFragment<BizumOperacionesBizumPendientesViewModel>
    {
        /// <summary>
        /// Layout resource handed to the base fragment.
        /// </summary>
        protected override int FragmentId => Resource.Layout.view_bizumoperacionesbizumpendientes;
    }
}

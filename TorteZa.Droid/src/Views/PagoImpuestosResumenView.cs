/*
 * Places the tax payment summary view model in fragment_container of MainViewModel's host as a
 * back-stacked fragment; FragmentId names the layout that BaseFragment receives.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of the tax payment.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.fragment_container, addToBackStack: true)]
    [Register("torteza.droid.views.PagoImpuestosResumenView")]
    public class PagoImpuestosResumenView : BaseFragment<PagoImpuestosResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.PagoImpuestosResumenView;
    }
}

/*
 * Shows the tax payment signing view model in the fragment_container of MainViewModel's host, and
 * adds it to the back stack so Back leads to the screen shown before it.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing of the tax payment.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.fragment_container, addToBackStack: true)]
    [Register("torteza.droid.views.PagoImpuestosFirmaView")]
    public class PagoImpuestosFirmaView : BaseFragment<PagoImpuestosFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.PagoImpuestosFirmaView;
    }
}

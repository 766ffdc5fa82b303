/*
 * Presents VenderFondoInversionFirmaViewModel as a fragment in the content_frame of
 * MainViewModel's activity; the third attribute argument puts it on the back stack, so Back
 * returns to the previous fragment.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of a fund sale.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.VenderFondoInversionFirmaView")]
    public class VenderFondoInversionFirmaView : BaseFragment<VenderFondoInversionFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.vender_fondo_inversion_firma_view;
    }
}

/*
 * Fragment for signing a fund purchase, shown in content_frame of the MainViewModel activity and
 * added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of a fund purchase.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CompraFondoInversionFirmaView")]
    public class CompraFondoInversionFirmaView : BaseFragment<CompraFondoInversionFirmaViewModel>
    {
        /// <summary>
        /// Layout resource handed to the base fragment.
        /// </summary>
        protected override int FragmentId => Resource.Layout.comprafondo_inversion_firma_view;
    }
}

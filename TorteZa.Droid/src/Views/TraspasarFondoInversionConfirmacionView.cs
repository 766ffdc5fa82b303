/*
 * Puts the fund switch confirmation view model in content_frame under MainViewModel's host, and
 * adds it to the back stack so Back returns to the screen before it.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The confirmation of a fund switch, with its receipt.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TraspasarFondoInversionConfirmacionView")]
    public class TraspasarFondoInversionConfirmacionView : BaseFragment<TraspasarFondoInversionConfirmacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.View_TraspasarFondoInversion_Confirmacion;
    }
}

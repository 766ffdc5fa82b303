/*
 * Presents the fund switch signing view model as a fragment in content_frame of MainViewModel's
 * host, on the back stack, using the layout that FragmentId names.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of a fund switch.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TraspasarFondoInversionFirmaView")]
    public class TraspasarFondoInversionFirmaView : BaseFragment<TraspasarFondoInversionFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.View_TraspasarFondoInversion_Firma;
    }
}

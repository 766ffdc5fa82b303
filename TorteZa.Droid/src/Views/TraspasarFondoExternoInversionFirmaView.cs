using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of a transfer from another manager's fund.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TraspasarFondoExternoInversionFirmaView")]
    public class TraspasarFondoExternoInversionFirmaView : BaseFragment<TraspasarFondoExternoInversionFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.View_TraspasarFondoExternoInversion_Firma;
    }
}

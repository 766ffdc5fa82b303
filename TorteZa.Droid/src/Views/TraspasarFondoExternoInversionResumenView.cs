using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a transfer from another manager's fund once it is done.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TraspasarFondoExternoInversionResumenView")]
    public class TraspasarFondoExternoInversionResumenView : BaseFragment<TraspasarFondoExternoInversionResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.View_TraspasarFondoExternoInversion_Resumen;
    }
}

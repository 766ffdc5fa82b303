using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a fund sale once it is done.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.VenderFondoInversionResumenView")]
    public class VenderFondoInversionResumenView : BaseFragment<VenderFondoInversionResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.vender_fondo_inversion_resumen_view;
    }
}

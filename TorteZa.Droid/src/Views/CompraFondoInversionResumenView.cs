using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a fund purchase once it is done.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CompraFondoInversionResumenView")]
    public class CompraFondoInversionResumenView : BaseFragment<CompraFondoInversionResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.comprafondo_inversion_resumen_view;
    }
}

using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a transfer between pension plans once it is done.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TraspasoInternoPensionesResumenView")]
    public class TraspasoInternoPensionesResumenView : BaseFragment<TraspasoInternoPensionesResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_traspaso_interno_planes_pensiones_resumen;
    }
}

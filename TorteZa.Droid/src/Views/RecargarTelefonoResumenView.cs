using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a mobile top-up once it is done.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainLayoutDashboard, addToBackStack: true)]
    [Register("torteza.droid.views.RecargarTelefonoResumenView")]
    public class RecargarTelefonoResumenView : BaseFragment<RecargarTelefonoResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_recargar_telefono_resumen;
    }
}

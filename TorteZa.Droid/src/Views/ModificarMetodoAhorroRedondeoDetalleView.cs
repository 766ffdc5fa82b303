using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The goal's round-up saving as it will be after the change, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Register("torteza.droid.views.ModificarMetodoAhorroRedondeoDetalleView")]
    public class ModificarMetodoAhorroRedondeoDetalleView : BaseFragment<ModificarMetodoAhorroRedondeoDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_modificarmetodoahorro_redondeo_detalle;
    }
}

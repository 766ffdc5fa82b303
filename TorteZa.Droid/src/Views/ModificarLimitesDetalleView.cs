/*
 * Fragment listing the card's current and requested limits before signing, placed in content_frame
 * of the MainViewModel host with back-stack entry.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The card's current and requested limits, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ModificarLimitesDetalleView")]
    public class ModificarLimitesDetalleView : BaseFragment<ModificarLimitesDetalleViewModel>
    {
        /// <summary>
        /// BaseFragment takes the detail layout from this override.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_modificar_limites_detalle;
    }
}

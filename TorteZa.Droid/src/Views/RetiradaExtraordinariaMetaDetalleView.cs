using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review step of a one-off withdrawal from a savings goal, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.RetiradaExtraordinariaMetaDetalleView")]
    public class RetiradaExtraordinariaMetaDetalleView : BaseFragment<RetiradaExtraordinariaMetaDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_retirada_extraordinaria_meta_detalle;
    }
}

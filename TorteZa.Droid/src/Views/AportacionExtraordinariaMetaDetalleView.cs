using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review of an extra contribution to a savings goal, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AportacionExtraordinariaMetaDetalleView")]
    public class AportacionExtraordinariaMetaDetalleView : BaseFragment<AportacionExtraordinariaMetaDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.AportacionExtraordinariaMetaDetalleView;
    }
}

using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The review of a savings goal's removal before it is signed.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.EliminarMetaDetalleView")]
    public class EliminarMetaDetalleView : BaseFragment<EliminarMetaDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.EliminarMetaDetalleView;
    }
}

using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of a one-off withdrawal from a savings goal.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.RetiradaExtraordinariaMetaFirmaView")]
    public class RetiradaExtraordinariaMetaFirmaView : BaseFragment<RetiradaExtraordinariaMetaFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_retirada_extraordinaria_meta_firma;
    }
}

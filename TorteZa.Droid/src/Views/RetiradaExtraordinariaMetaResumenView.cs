using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a one-off withdrawal from a savings goal once it is done.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.RetiradaExtraordinariaMetaResumenView")]
    public class RetiradaExtraordinariaMetaResumenView : BaseFragment<RetiradaExtraordinariaMetaResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_retirada_extraordinaria_meta_resumen;
    }
}

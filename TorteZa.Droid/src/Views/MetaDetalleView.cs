using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The savings goals account opening's terms and documents, before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainContent, true)]
    [Register("torteza.droid.views.MetaDetalleView")]
    public class MetaDetalleView : BaseFragment<MetaDetalleViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_meta_detalle;
    }
}

using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The change of a product's alias, opened from the product's detail.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.EditarAliasProductoView")]
    public class EditarAliasProductoView : BaseFragment<EditarAliasProductoViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_editar_alias_producto;
    }
}

using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The investment products' framework contract, suitability test and documents, opened from the profile by name.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ProductosMIFIDView")]
    public class ProductosMIFIDView : BaseFragment<ProductosMIFIDViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_productos_mifid;
    }
}

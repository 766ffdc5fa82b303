using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The customer's cards and their movements, opened from the products and the home.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TarjetasView")]
    public class TarjetasView : BaseFragment<TarjetasViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_tarjetas;
    }
}

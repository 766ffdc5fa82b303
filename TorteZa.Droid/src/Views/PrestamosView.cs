using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The customer's loans with the movements of the selected one, opened from the products list.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.PrestamosView")]
    public class PrestamosView : BaseMenuOperarFragment<PrestamosViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_prestamos;
    }
}

using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The share class to pick in a transfer from another manager's fund.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TraspasarFondoExternoInversionSubClaseView")]
    public class TraspasarFondoExternoInversionSubClaseView : BaseFragment<TraspasarFondoExternoInversionSubClaseViewModel>
    {
        protected override int FragmentId => Resource.Layout.View_TraspasarFondoExternoInversion_SubClase;
    }
}

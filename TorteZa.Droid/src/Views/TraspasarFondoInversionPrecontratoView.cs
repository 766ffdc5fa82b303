using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The pre-contract documents of a fund switch, to open and accept before signing.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TraspasarFondoInversionPrecontratoView")]
    public class TraspasarFondoInversionPrecontratoView : BaseFragment<TraspasarFondoInversionPrecontratoViewModel>
    {
        protected override int FragmentId => Resource.Layout.View_TraspasarFondoInversion_Precontrato;
    }
}

using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a fund switch once it is done.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TraspasarFondoInversionResumenView")]
    public class TraspasarFondoInversionResumenView : BaseFragment<TraspasarFondoInversionResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.View_TraspasarFondoInversion_Resumen;
    }
}

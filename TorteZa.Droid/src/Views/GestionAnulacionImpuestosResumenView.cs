using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The summary of a cancelled tax payment, opened from its confirmation.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.fragment_container, true)]
    [Register("torteza.droid.views.GestionAnulacionImpuestosResumenView")]
    public class GestionAnulacionImpuestosResumenView : BaseFragment<GestionAnulacionImpuestosResumenViewModel>
    {
        protected override int FragmentId => Resource.Layout.GestionAnulacionImpuestosResumenView;
    }
}

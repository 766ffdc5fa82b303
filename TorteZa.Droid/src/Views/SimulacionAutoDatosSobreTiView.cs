using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The car insurance simulation's step about the policyholder (licence, country, postcode).
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.SimulacionAutoDatosSobreTiView")]
    public class SimulacionAutoDatosSobreTiView : BaseFragment<SimulacionAutoDatosSobreTiViewModel>
    {
        protected override int FragmentId => Resource.Layout.SimulacionAutoDatosSobreTiView;
    }
}

using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The car loan's information, which sends the customer to web banking.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratacionPrestamoCocheInformacionView")]
    public class ContratacionPrestamoCocheInformacionView : BaseFragment<ContratacionPrestamoCocheInformacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.ContratacionPrestamoCocheInformacionView;
    }
}

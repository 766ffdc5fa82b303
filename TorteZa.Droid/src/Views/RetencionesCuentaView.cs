using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The account pick of the withholdings, opened from the accounts' operations.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.MenuHomeContainer, true)]
    [Register("torteza.droid.views.RetencionesCuentaView")]
    public class RetencionesCuentaView : BaseFragment<RetencionesCuentaViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_retenciones_cuenta;
    }
}

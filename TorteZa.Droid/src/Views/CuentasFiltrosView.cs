using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The filter of an account's movements; the search it builds goes back to the accounts screen.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CuentasFiltrosView")]
    public class CuentasFiltrosView : BaseFragment<CuentasFiltrosViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_cuentasfiltros;
    }
}

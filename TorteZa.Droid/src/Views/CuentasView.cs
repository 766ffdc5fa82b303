using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The customer's accounts with the movements of the selected one, opened from the products list and the home.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CuentasView")]
    public class CuentasView : BaseMenuOperarFragment<CuentasViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_cuentas;
    }
}

using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The information to read while signing up for Bizum, returned to the sign-up form.
    /// </summary>
    [MvxFragmentPresentation(
                activityHostViewModelType: typeof(MainViewModel),
                layoutId: Resource.Id.navHostFragment,
                addToBackStack: true)]
    [Register("torteza.droid.views.BizumAltaLeerInformacionView")]
    public class BizumAltaLeerInformacionView : BaseFragment<BizumAltaLeerInformacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_bizum_alta_leer_informacion;
    }
}

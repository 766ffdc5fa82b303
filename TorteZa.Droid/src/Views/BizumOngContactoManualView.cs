using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// A recipient phone typed by hand for a Bizum donation, returned to the form.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, addToBackStack: true)]
    [Register("torteza.droid.views.BizumOngContactoManualView")]
    public class BizumOngContactoManualView : BaseFragment<BizumOngContactoManualViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_bizumongcontactomanual;
    }
}

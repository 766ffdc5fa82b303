using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// A recipient typed by hand for a Bizum payment or request, returned to the form.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, addToBackStack: true)]
    [Register("torteza.droid.views.BizumContactoManualView")]
    public class BizumContactoManualView : BaseFragment<BizumContactoManualViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_bizumcontactomanual;
    }
}

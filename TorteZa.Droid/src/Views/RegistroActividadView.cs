using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The customer's recent sign-ins, opened from the menu's last connection.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.RegistroActividadView")]
    public class RegistroActividadView : BaseFragment<RegistroActividadViewModel>
    {
        protected override int FragmentId => Resource.Layout.RegistroActividadView;
    }
}

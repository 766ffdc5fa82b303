using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The customer's personal data, with the contact phone and e-mails, opened from the profile.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.MisDatosView")]
    public class MisDatosView : BaseFragment<MisDatosViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_mis_datos;
    }
}

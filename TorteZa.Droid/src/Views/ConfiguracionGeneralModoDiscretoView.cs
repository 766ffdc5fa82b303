using Android.Runtime;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The discreet mode setting of the profile: on or off, and kept on for good.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ConfiguracionGeneralModoDiscretoView")]
    public class ConfiguracionGeneralModoDiscretoView : BaseFragment<ConfiguracionGeneralModoDiscretoViewModel>
    {
        protected override int FragmentId => Resource.Layout.configuraciongeneralmododiscretoview;
    }
}

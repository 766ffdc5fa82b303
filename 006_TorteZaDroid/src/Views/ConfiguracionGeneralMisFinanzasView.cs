using Android.Runtime;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The personal finance setting of the profile: on or off, shown or hidden, and its terms.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ConfiguracionGeneralMisFinanzasView")]
    public class ConfiguracionGeneralMisFinanzasView : BaseFragment<ConfiguracionGeneralMisFinanzasViewModel>
    {
        protected override int FragmentId => Resource.Layout.configuraciongeneralmisfinanzasview;
    }
}

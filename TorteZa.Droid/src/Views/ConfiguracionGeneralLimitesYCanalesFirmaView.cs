/*
 * Fragment for signing the limits and channels settings, shown in content_frame of the
 * MainViewModel activity and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The signing step of the limits and channels settings.
    /// </summary>
    [MvxFragmentPresentationAttribute(
        typeof(MainViewModel),
        Resource.Id.content_frame,
        true)]
    [Register("torteza.droid.views.ConfiguracionGeneralLimitesYCanalesFirmaView")]
    public class ConfiguracionGeneralLimitesYCanalesFirmaView : BaseFragment<ConfiguracionGeneralLimitesYCanalesFirmaViewModel>
    {
        /// <summary>
        /// Layout resource handed to the base fragment.
        /// </summary>
        protected override int FragmentId => Resource.Layout.configuraciongenerallimitesycanalesfirmaview;
    }
}

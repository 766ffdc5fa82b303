/*
 * Shows a data-validation error screen inside the onboarding host; every override here simply
 * defers to the base fragment.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using Java.Util;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Data-validation error notice; all content and actions come from the layout and its bindings
    /// through the base fragment.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AltaTalvotixDirectoValidacionDatosErrorView")]
    public class AltaTalvotixDirectoValidacionDatosErrorView : BaseFragment<AltaTalvotixDirectoValidacionDatosErrorViewModel>
    {
       
        /// <summary>
        /// Returns the base fragment's inflated view unchanged, so the layout from FragmentId is
        /// the entire screen.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return base.OnCreateView(inflater, container, savedInstanceState);
        }

        protected override int FragmentId => Resource.Layout.AltaTalvotixDirectoValidacionDatosError;

        /// <summary>
        /// Only forwards to the base; the host toolbar is never hidden or restored here, so it
        /// keeps the visibility it had when this screen arrived.
        /// </summary>
        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
        }
    }
}

/*
 * Welcome fragment for the GDPR flow, shown in the main activity's content frame. Its layout is
 * inflated through the base class, and it applies an empty binding set. The screen's content
 * therefore depends only on the layout resource, and the lifecycle overrides simply forward to the
 * base class.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Plugin.Color.Platforms.Android;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content_frame, true)]
    [Register("torteza.droid.views.GdprWelcomeView")]
    public class GdprWelcomeView : BaseFragment<GdprWelcomeViewModel>
    {
        /// <summary>
        /// Holds the root view inflated by the base class.
        /// </summary>
        private View view;
        
        protected override int FragmentId => Resource.Layout.view_gdpr_welcome;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // The set declares no bindings, so applying it binds nothing from this class.
            var set = this.CreateBindingSet<GdprWelcomeView, GdprWelcomeViewModel>();
            set.Apply();
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
        }
    }
}

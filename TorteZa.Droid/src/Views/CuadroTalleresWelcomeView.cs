/*
 * Shows a welcome screen and hides the host activity's toolbar while this fragment is resumed,
 * showing it again when the fragment stops.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.ViewPager.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Base;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System.Security.Cryptography;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_main, true)]
    [Register("torteza.droid.views.CuadroTalleresWelcomeView")]
    public class CuadroTalleresWelcomeView : BaseFragment<CuadroTalleresWelcomeViewModel>
    {
        private AndroidX.AppCompat.Widget.Toolbar? toolbar;
        private View? view;

        protected override int FragmentId => Resource.Layout.cuadro_talleres_welcome_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar is looked up in the host activity, not in this fragment's view, so
            // hiding it affects the whole screen.
            toolbar = this.Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            // Restored in OnStop, not OnPause, so the toolbar stays hidden while the fragment is
            // paused but still started. Without this, later screens in the activity would keep it
            // hidden.
            toolbar.Visibility = ViewStates.Visible;
            base.OnStop();
        }
    }
}

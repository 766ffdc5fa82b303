/*
 * Error fragment shown in the main activity's content frame. It hides the activity's shared
 * toolbar from OnResume until OnStop. All visible content comes from its layout resource.
 */
using AndroidX.AppCompat.Widget;
using Android.Text;
using Android.Text.Style;
using Android.Widget;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.App;
using TorteZa.Core.Helpers;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Helpers;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Plugin.Color.Platforms.Android;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content_frame, true)]
    [Register("torteza.droid.views.DomiciliacionesErrorView")]
    public class DomiciliacionesErrorView : BaseFragment<DomiciliacionesErrorViewModel>
    {
        private AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.view_domiciliacion_error;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar is fetched from the activity after the base has inflated this view.
            // OnResume uses it without a null check, so the hosting activity's layout must contain
            // Resource.Id.toolbar.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // The toolbar is hidden each time the screen resumes. OnStop undoes this.
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // The toolbar is restored on stop rather than on pause, so it stays hidden while the
            // fragment is paused but visible. It comes back once this screen is no longer visible.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}

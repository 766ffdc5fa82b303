/*
 * Shows an error screen in the main content frame and hides the host activity's shared toolbar
 * while it is visible. The toolbar comes from the activity, not from this fragment's layout.
 * OnResume hides it and OnStop shows it again, so the next screen in the same activity gets it
 * back.
 */
using Android.App;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.ViewPager.Widget;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel),
        Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratarCuentaConTuCasaErrorView")]
    public class ContratarCuentaConTuCasaErrorView : BaseFragment<ContratarCuentaConTuCasaErrorViewModel>
    {
        View view;
        AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.contratarcuentaconcasa_fragment_error;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar belongs to the host activity. Its reference is kept so OnResume and
            // OnStop can toggle it, which requires the activity layout to have a view with id
            // toolbar.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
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
            base.OnStop();
            // The toolbar is restored in OnStop rather than OnPause, so it stays hidden during a
            // brief pause such as a dialog covering the screen.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}

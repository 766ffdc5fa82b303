/*
 * Fragment that inflates its layout and hides the host activity's toolbar while it is on screen.
 * The toolbar is fetched from the Activity in OnCreateView, hidden in OnResume and shown again in
 * OnStop. OnPause only defers to the base class.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CrearMetaAhorroPeriodicoConfirmacionView")]
    public class CrearMetaAhorroPeriodicoConfirmacionView : BaseFragment<CrearMetaAhorroPeriodicoConfirmacionViewModel>
    {
        View view;
        Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.CrearMetaAhorroPeriodicoConfirmacionView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            
            return view;
        }
        public override void OnResume()
        {
            base.OnResume();
            // Because the toolbar is the activity's, other screens inside the same activity stay
            // without it until OnStop makes it visible again.
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}

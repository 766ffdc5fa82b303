/*
 * A full-screen error step, shown in the main view model's host container and added to the back
 * stack. It hides the host activity's toolbar while resumed and makes it visible again in OnStop.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(
        typeof(MainViewModel),
        Resource.Id.FragmentNavHostContentMain,
        true)]
    [Register("torteza.droid.views.AsiDeFacilErrorView")]
    public class AsiDeFacilErrorView : BaseFragment<AsiDeFacilErrorViewModel>

    {
        View view;
        Toolbar toolbar;

        protected override int FragmentId
        {
            get { return Resource.Layout.asi_de_facil_error_fragment; }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            return view;
        }


        public override void OnResume()
        {
            base.OnResume();
            // This is set after base.OnResume returns. OnStop is the only place in this class that
            // makes the toolbar visible again.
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

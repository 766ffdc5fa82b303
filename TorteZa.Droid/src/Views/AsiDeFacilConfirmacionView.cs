/*
 * A full-screen confirmation step, shown in the main view model's host container and added to the
 * back stack. While resumed it hides the activity-level toolbar, and it shows the toolbar again
 * once stopped, so the toolbar stays hidden only while this view is in front.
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
    [Register("torteza.droid.views.AsiDeFacilConfirmacionView")]
    public class AsiDeFacilConfirmacionView : BaseFragment<AsiDeFacilConfirmacionViewModel>

    {
        View view;
        Toolbar toolbar;

        protected override int FragmentId
        {
            get { return Resource.Layout.asi_de_facil_confirmacion_fragment; }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar belongs to the host activity, not to this fragment's layout, so it is
            // looked up on Activity after inflation.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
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
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}

/*
 * Confirmation screen for changing a periodic savings method, hosted in the nav_home container of
 * the MainViewModel activity and placed on the back stack. It keeps its root view and the host
 * activity's toolbar, hiding the toolbar after each resume. Because the toolbar is looked up on
 * the activity, the change is seen outside this fragment.
 */
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.nav_home, true)]
    [Register("torteza.droid.views.ModificarMetodoAhorroPeriodicoConfirmacionView")]
    public class ModificarMetodoAhorroPeriodicoConfirmacionView : BaseFragment<ModificarMetodoAhorroPeriodicoConfirmacionViewModel>
    {
        Android.Views.View view;
        Toolbar toolbar;
        protected override int FragmentId => Resource.Layout.modificarmetodoahorroperiodico_confirmacion_fragment;

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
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
            // The toolbar is shown again only once the fragment stops, so screens that follow in
            // the same activity get it back.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}

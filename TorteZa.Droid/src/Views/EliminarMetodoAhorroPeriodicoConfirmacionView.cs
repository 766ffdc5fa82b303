/*
 * Confirmation screen for removing a periodic savings method, presented by MvvmCross in the
 * nav_home container of the MainViewModel activity with a back-stack entry. The toolbar it hides
 * belongs to the host activity, not to this fragment's layout. It is made Gone after every resume
 * and set Visible again on stop, which gives later screens their toolbar back.
 */
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.nav_home, true)]
    [Register("torteza.droid.views.EliminarMetodoAhorroPeriodicoConfirmacionView")]
    public class EliminarMetodoAhorroPeriodicoConfirmacionView : BaseFragment<EliminarMetodoAhorroPeriodicoConfirmacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.eliminarmetodoahorroperiodico_confirmacion_fragment;
        Toolbar toolbar;

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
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

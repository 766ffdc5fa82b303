/*
 * Confirmation screen for removing a percentage savings method, hosted in the MainViewModel
 * activity's nav_home container and kept on the back stack. It takes the activity's shared toolbar
 * in OnCreateView, hides it once base.OnResume has run, and restores it after base.OnStop. If the
 * activity has no view with the toolbar id, the field stays null and OnResume throws.
 */
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.nav_home, true)]
    [Register("torteza.droid.views.EliminarMetodoAhorroPorcentajeConfirmacionView")]
    public class EliminarMetodoAhorroPorcentajeConfirmacionView : BaseFragment<EliminarMetodoAhorroPorcentajeConfirmacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.eliminarmetodoahorroporcentaje_confirmacion_fragment;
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

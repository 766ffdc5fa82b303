/*
 * Shows the confirmation step for a changed percentage savings method inside the main screen's
 * content frame. The activity's shared toolbar is looked up when the view is created, hidden on
 * each resume and shown again when the fragment stops.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Base;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// MvvmCross places this fragment in content_frame of the MainViewModel host and adds it to the
    /// back stack, so Back returns to the previous step.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Register("torteza.droid.views.ModificarMetodoAhorroPorcentajeConfirmacionView")]
    public class ModificarMetodoAhorroPorcentajeConfirmacionView : BaseFragment<ModificarMetodoAhorroPorcentajeConfirmacionViewModel>
    {

        private Toolbar toolbar;
        protected override int FragmentId => Resource.Layout.fragment_modificarmetodoahorro_porcentaje_confirmacion;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar lives in the host activity's layout, not this fragment's, so the
            // activity must contain a view with this id before OnResume runs.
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

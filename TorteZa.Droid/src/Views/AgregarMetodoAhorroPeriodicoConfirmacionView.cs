/*
 * Shows a confirmation screen in the main view model's content frame and hides the activity-wide
 * toolbar while it is in the foreground. OnCreateView inflates through the base fragment and keeps
 * the toolbar found on the hosting activity, not in this fragment's layout. OnResume hides it each
 * time the fragment comes back, and OnStop shows it again so the following screen has it.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using Google.Android.Material.FloatingActionButton;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AgregarMetodoAhorroPeriodicoConfirmacionView")]
    public class AgregarMetodoAhorroPeriodicoConfirmacionView : BaseFragment<AgregarMetodoAhorroPeriodicoConfirmacionViewModel>
    {
        private View view;
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.view_agregar_metodo_ahorro_periodico_confirmacion;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.view = base.OnCreateView(inflater, container, savedInstanceState);
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            
            return this.view;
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

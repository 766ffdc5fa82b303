/*
 * Shows the confirmation screen for the percentage flow in the main view model's content frame,
 * hiding the toolbar that belongs to the hosting activity. OnCreateView keeps a reference to that
 * toolbar after the base fragment inflates the layout. OnResume hides it whenever the fragment
 * returns to the foreground, and OnStop makes it visible again, so it stays hidden from resume
 * until the fragment is fully stopped.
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
    [Register("torteza.droid.views.AgregarMetodoAhorroPorcentajeConfirmacionView")]
    public class AgregarMetodoAhorroPorcentajeConfirmacionView : BaseFragment<AgregarMetodoAhorroPorcentajeConfirmacionViewModel>
    {
        private View view;
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.view_agregar_metodo_ahorro_porcentaje_confirmacion;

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

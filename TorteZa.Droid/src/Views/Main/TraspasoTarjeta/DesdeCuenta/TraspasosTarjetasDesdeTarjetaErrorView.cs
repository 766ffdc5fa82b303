/*
 * Error screen for this transfer flow that hides the activity's shared toolbar while it is in
 * front and shows it again once the fragment stops. The only state kept is the inflated view and a
 * reference to the toolbar found on the host activity in OnCreateView.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;



namespace TorteZa.Droid.Views.Main.TraspasoTarjeta.DesdeCuenta
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, true, popBackStackImmediateFlag: MvxPopBackStack.Inclusive)]
    [Register("torteza.droid.views.TraspasosTarjetasDesdeTarjetaErrorView")]
    public class TraspasosTarjetasDesdeTarjetaErrorView : BaseFragment<TraspasosTarjetasDesdeTarjetaErrorViewModel>
    {
        private View view;        
        private Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);            
            // Must be set here, because OnResume and OnStop change the toolbar's visibility
            // without a null check.
            toolbar = ((Android.App.Activity)this.Activity).FindViewById<Toolbar>(Resource.Id.toolbar);
            return view;
        }
        protected override int FragmentId => Resource.Layout.TraspasosTarjetasDesdeTarjetaFragmentErrorView;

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
            // Restored before base.OnStop runs, so the screen shown next has the toolbar visible.
            toolbar.Visibility = Android.Views.ViewStates.Visible;
            base.OnStop();
        }       
    }
}

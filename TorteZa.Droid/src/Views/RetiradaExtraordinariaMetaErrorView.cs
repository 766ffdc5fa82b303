/*
 * Shows an error screen in the main view model's content frame with the activity toolbar hidden.
 * OnCreateView takes the toolbar from the hosting activity after inflating, OnResume hides it each
 * time the fragment returns to the foreground, and OnStop restores its visibility.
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
    [Register("torteza.droid.views.RetiradaExtraordinariaMetaErrorView")]
    public class RetiradaExtraordinariaMetaErrorView : BaseFragment<RetiradaExtraordinariaMetaErrorViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_retirada_extraordinaria_meta_error;

        /// <summary>
        /// Held from OnCreateView so OnResume and OnStop can change the toolbar's visibility; it is
        /// found on the activity, not inside this fragment's layout.
        /// </summary>
        private Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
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

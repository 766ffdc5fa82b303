/*
 * Android fragment for an onboarding step that shows the customer data form. Its own code only
 * manages chrome: OnCreateView caches the host activity's toolbar and the close icon in the
 * layout's toolbar container, OnResume hides the toolbar and wires and shows the icon, and OnPause
 * hides and unwires the icon and restores the toolbar.
 */
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Fragment.App;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using AppCompatActivity = AndroidX.AppCompat.App.AppCompatActivity;
using System;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AltaTalvotixDirectoValidarFormularioDatosClienteView")]
    public class AltaTalvotixDirectoValidarFormularioDatosClienteView : BaseFragment<AltaTalvotixDirectoValidarFormularioDatosClienteViewModel>
    {
        View view;
        View toolbarContainer;
        private ImageView ivClose;
        private ImageView ivNavigationBack;
        private AndroidX.AppCompat.Widget.Toolbar toolbar;
        
        protected override int FragmentId => Resource.Layout.AltaTalvotixDirectoValidarFormularioDatosCliente;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            // The close icon is looked up inside this container, so it is the one belonging to
            // this layout.
            toolbarContainer = view.FindViewById<View>(Resource.Id.toolbar_container_iberalta_direco);
            ivClose = toolbarContainer.FindViewById<ImageView>(Resource.Id.imageView_toolbar_secondary_close);
            return view;
        }
        
        public override void OnResume()
        {
            
            base.OnResume();
            // Set visible again in OnPause, so the activity toolbar is hidden only while this
            // fragment is resumed.
            toolbar.Visibility = ViewStates.Gone;
            ivClose.Click += IvClose_Click;
            ivClose.Visibility = ViewStates.Visible;
            
        }

        public override void OnPause()
        {
            // Unwiring here balances the += in OnResume, so the click handler is attached once per
            // resume.
            ivClose.Visibility = ViewStates.Gone;
            ivClose.Click -= IvClose_Click; 
            toolbar.Visibility = ViewStates.Visible;
            
            base.OnPause();
        }

        /// <summary>
        /// The close icon hands navigation to the view model, and awaiting makes its exceptions
        /// surface in this handler.
        /// </summary>
        private async void IvClose_Click(object sender, EventArgs e)
        {
            await ViewModel.OnBackNavigation();
        }
    }
}

/*
 * Presents the screen that follows an access-password change in the main host's content frame. The
 * host's toolbar is hidden from OnResume until OnStop. A handler passes the view model's file path
 * to ShareHelper to share it as a PDF.
 */
using System;
using Android.Animation;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using Com.Airbnb.Lottie;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using AppCompatActivity = AndroidX.AppCompat.App.AppCompatActivity;
using static Android.Views.ViewGroup;
using static Android.Widget.RelativeLayout;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Confirmation after an access-password change, shown in the main host with the shared toolbar
    /// hidden.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, addToBackStack: true)]
    [Register("torteza.droid.views.CambiarClaveAccesoConfirmacionView")]
    public class CambiarClaveAccesoConfirmacionView : BaseFragment<CambiarClaveAccesoConfirmacionViewModel>
    {
        protected CustomButton btnCompartir;
        private AndroidX.AppCompat.Widget.Toolbar toolbar;
        
        protected override int FragmentId => Resource.Layout.CambiarClaveAccesoConfirmacion;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar belongs to the host activity rather than to this layout, so it is looked
            // up on Activity.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            return view;
        }
        
        /// <summary>
        /// Restoring happens in OnStop, not OnPause, so the toolbar stays hidden through a pause
        /// that does not also stop the fragment.
        /// </summary>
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
            // Shows the host toolbar again when leaving, undoing the hide from OnResume.
            toolbar.Visibility = ViewStates.Visible;
        }
        
        
        void BtCompartir_Click(object sender, EventArgs e)
        {
            if (ViewModel.Filepath != null)
            {
                ShareHelper.SharePdfDocument(this.Context,ViewModel.Filepath.Replace("file://", ""));
            }
        }

    }
}

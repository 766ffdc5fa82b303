/*
 * Shows the summary of a postponed transfer and lets the user share part of it as an image. The
 * share button and the IShareView permission callback both give the operation-data view to
 * ShareHelper under the name "DatosOperacionAplazada". Both the button click and the view model
 * subscription are attached while resumed and removed on pause.
 */
using System.ComponentModel;
using Android.OS;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Android;
using Android.Content.PM;
using Google.Android.Material.Button;
using TorteZa.Droid.Views.Main;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.FragmentContainer, true)]
    public class ResumenAplazarTransferenciaView : BaseFragment<ResumenAplazarTransferenciaViewModel>, IShareView
    {
        protected override int FragmentId => Resource.Layout.resumen_aplazar_transferencia_view;
        private View view;
        private ImageButton btShare;
        private View datosOperacion;


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            this.view = base.OnCreateView(inflater, container, savedInstanceState);

            this.btShare = this.view.FindViewById<ImageButton>(Resource.Id.btShare);
            // This view is the region that gets turned into a bitmap when the user shares.
            this.datosOperacion = this.view.FindViewById<View>(Resource.Id.datosOperacion);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            this.ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            // Adding the click handler here and removing it in OnPause means each resume adds
            // exactly one handler.
            this.btShare.Click += BtShare_Click;
        }

        public override void OnPause()
        {
            base.OnPause();
            this.ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            this.btShare.Click -= BtShare_Click;
        }
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }



        private void BtShare_Click(object sender, System.EventArgs e)
        {
            ShareHelper.ShareViewContentBitmap(this.Context, datosOperacion, "DatosOperacionAplazada");
        }

        /// <summary>
        /// Reached through IShareView. Runs the same share as the button, with the same view and
        /// name.
        /// </summary>
        public void OnNecessaryPermissionsGranted()
        {
            ShareHelper.ShareViewContentBitmap(this.Context, datosOperacion, "DatosOperacionAplazada");
        }
    }
}

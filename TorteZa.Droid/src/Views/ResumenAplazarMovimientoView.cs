/*
 * Shows the summary of a postponed movement and lets the user share its operation data as an
 * image. The share button, hooked up only while resumed, and the public
 * OnNecessaryPermissionsGranted both pass the datosOperacion view to
 * ShareHelper.ShareViewContentBitmap under the name "DatosOperacionAplazada". PropertyChanged is
 * also subscribed between resume and pause, with an empty handler.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.ViewModels;
using System;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views." + nameof(ResumenAplazarMovimientoView))]
    public class ResumenAplazarMovimientoView : BaseFragment<ResumenAplazarMovimientoViewModel>
    {
        private ImageButton btShare;
        private View datosOperacion;
        private View view;

        protected override int FragmentId => Resource.Layout.resumen_aplazar_movimiento_layout;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            btShare = view.FindViewById<ImageButton>(Resource.Id.resumen_aplazar_movimiento_fragment_share_image);
            // Only this section of the layout, not the whole screen, is what the share turns into
            // a bitmap.
            datosOperacion = view.FindViewById<View>(Resource.Id.resumen_aplazar_movimiento_fragment_datos_operacion);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            btShare.Click += BtShare_Click;
        }

        public override void OnPause()
        {
            base.OnPause();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            btShare.Click -= BtShare_Click;
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {

        }

        private void BtShare_Click(object sender, System.EventArgs e)
        {
            ShareHelper.ShareViewContentBitmap(Context, datosOperacion, "DatosOperacionAplazada");
        }

        public void OnNecessaryPermissionsGranted()
        {
            // Runs the same share as the button, with the same view and name, for callers outside
            // this class.
            ShareHelper.ShareViewContentBitmap(Context, datosOperacion, "DatosOperacionAplazada");
        }
    }
}

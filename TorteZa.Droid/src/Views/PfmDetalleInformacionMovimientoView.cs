/*
 * Shows a movement's information detail screen and wires its share icon. While the fragment is
 * resumed, a tap on the icon runs the view model's CompartirCommand, but only when CompartirStr
 * holds text. The click handler is added in OnResume and removed in OnPause, so it is attached
 * once per resume.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.ViewModels;
using System;
using TorteZa.Droid.CustomViews;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views." + nameof(PfmDetalleInformacionMovimientoView))]
    public class PfmDetalleInformacionMovimientoView : BaseFragment<PfmDetalleInformacionMovimientoViewModel>
    {
        CustomImageView civCompartir;

        protected override int FragmentId => Resource.Layout.pfm_detalle_informacion_movimiento_layout;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            civCompartir = view.FindViewById<CustomImageView>(Resource.Id.pfm_detalle_Informacion_movimiento_fragment_share_icon);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            civCompartir.Click += Bt_Compartir;
        }

        public override void OnPause()
        {
            civCompartir.Click -= Bt_Compartir;
            base.OnPause();
        }

        private void Bt_Compartir(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(ViewModel.CompartirStr))
            {
                // The command's task is started and not awaited, so the click handler returns at
                // once.
                ViewModel.CompartirCommand.ExecuteAsync();
            }
        }
    }
}

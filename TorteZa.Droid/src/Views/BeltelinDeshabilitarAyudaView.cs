/*
 * Dialog fragment asking a yes/no question. The "si" text view runs RespuestaSiCommand and the
 * "no" button runs RespuestaNoCommand, and each then dismisses the dialog. The dialog window gets
 * the overlay color as its background and stretches across the screen width. Click handlers are
 * attached in OnResume and removed in OnPause, so they are wired only while the dialog is active
 * and are never added twice.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross;
using Android.Graphics;

namespace TorteZa.Droid.Views
{
    [MvxDialogFragmentPresentation]
    [Register("torteza.droid.views.BeltelinDeshabilitarAyudaView")]
    public class BeltelinDeshabilitarAyudaView : BaseDialogFragment<BeltelinDeshabilitarAyudaViewModel>
    {
        protected override int FragmentId => Resource.Layout.beltelin_deshabilitar_ayuda_view;

        private CustomTextView tvSi;
        private CustomButton btNo;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // Views are only looked up here; their handlers are attached later, in OnResume.
            tvSi = view.FindViewById<CustomTextView>(Resource.Id.tv_si);
            btNo = view.FindViewById<CustomButton>(Resource.Id.bt_no);


            return view;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var dialog = base.OnCreateDialog(savedInstanceState);

            // Quitamos el color de fondo del dialog del dialogFragment
            dialog.Window.SetBackgroundDrawable(new ColorDrawable(Resources.GetColor(Resource.Color.color_primary_overlay)));
            // FillHorizontal makes the window span the full screen width.
            dialog.Window.SetGravity(GravityFlags.FillHorizontal);
            return dialog;
        }
        public override void OnResume()
        {
            base.OnResume();
            tvSi.Click += tvSi_Click;
            btNo.Click += BtNo_Click;
        }

        public override void OnPause()
        {
            base.OnPause();
            tvSi.Click -= tvSi_Click;
            btNo.Click -= BtNo_Click;
        }

        private void tvSi_Click(object sender, EventArgs e)
        {
            // ExecuteAsync is not awaited, so Dismiss runs straight away while the command may
            // still be running; the same holds for the "no" path.
            ViewModel.RespuestaSiCommand.ExecuteAsync(null);
            Dismiss();
        }

        private void BtNo_Click(object sender, EventArgs e)
        {
            ViewModel.RespuestaNoCommand.ExecuteAsync(null);
            Dismiss();
        }
    }
}

/*
 * Help dialog fragment placed at the top of the screen, with an overlay background and a circular
 * area. Before its first draw, the circle layout is resized to a square whose side is the smaller
 * of its own height and the root view's width. Tapping bt_si runs DeshabilitarAyudaCommand and
 * dismisses the dialog. Touching anywhere on ll_dialog closes the Dialog kept from OnCreateDialog.
 */
using System;
using System.Linq;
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
    [Register("torteza.droid.views.BeltelinDialogoAyudaView")]
    public class BeltelinDialogoAyudaView : BaseDialogFragment<BeltelinDialogoAyudaViewModel>, ViewTreeObserver.IOnPreDrawListener
    {
        private CustomButton btDeshabilitar;
        private LinearLayout llDialogCircle;
        private LinearLayout llDialog;
        private View view;
        private Dialog dialog;

        private ViewTreeObserver vto;
        protected override int FragmentId => Resource.Layout.beltelin_dialogo_ayuda_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            btDeshabilitar = view.FindViewById<CustomButton>(Resource.Id.bt_si);
            llDialogCircle = view.FindViewById<LinearLayout>(Resource.Id.ll_dialog_circle);        
            llDialog = view.FindViewById<LinearLayout>(Resource.Id.ll_dialog);


            // The fragment registers itself as a pre-draw listener, so OnPreDraw runs once sizes
            // have been measured.
            vto = llDialogCircle.ViewTreeObserver;
            vto.AddOnPreDrawListener(this);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            btDeshabilitar.Click += BtDeshabilitar_Click;
            llDialog.Touch += llDialog_touch;
        }

        public override void OnPause()
        {
            base.OnPause();
            btDeshabilitar.Click -= BtDeshabilitar_Click;
            llDialog.Touch -= llDialog_touch;
        }

        private void llDialog_touch(object sender, View.TouchEventArgs e)
        {
            // This uses the Dialog saved in OnCreateDialog. Any touch event, including the first
            // down event, closes it.
            dialog.Dismiss();
        }
        private void BtDeshabilitar_Click(object sender, EventArgs e)
        {
            ViewModel.DeshabilitarAyudaCommand.ExecuteAsync(null);
            Dismiss();
        }
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            dialog = base.OnCreateDialog(savedInstanceState);

            // Quitamos el color de fondo del dialog del dialogFragment
            dialog.Window.SetBackgroundDrawable(new ColorDrawable(Resources.GetColor(Resource.Color.color_primary_overlay)));
            // Top gravity pins the dialog window to the top edge instead of centering it.
            dialog.Window.SetGravity(GravityFlags.Top);

            return dialog;
        }

        public bool OnPreDraw()
        {
            // By this point layout has run, so Height and Width hold real pixel values. Example: a
            // circle height of 600 and a root width of 1080 give 600 x 600.
            var height = llDialogCircle.Height;
            var width = view.Width;
            var size = Math.Min(height, width);

            // Establecer el ancho y la altura del LinearLayout en función del ancho de la pantalla
            var reSize = new LinearLayout.LayoutParams(size, size);

            llDialogCircle.LayoutParameters = reSize;

            // The observer is re-read before removal. Removing the listener makes the resize
            // happen only once.
            vto = llDialogCircle.ViewTreeObserver;
            vto.RemoveOnPreDrawListener(this);

            // Returning true lets the current drawing pass go ahead with the new size.
            return true;
        }
    }
}

/*
 * Shows a modal dialog fragment whose layout comes from FragmentId and whose view model is bound
 * by the base dialog class. OnCreateView inflates the layout through the base class and keeps a
 * reference to its container layout. OnCreateDialog takes the dialog built by the base class and
 * styles its window with a solid background colour and centred placement. The resume and pause
 * overrides only forward to the base class.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using Com.Airbnb.Lottie;
using TorteZa.Core.Managers;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;
using MvvmCross.Converters;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using static Android.Provider.ContactsContract.CommonDataKinds;


namespace TorteZa.Droid.Views
{
    [MvxDialogFragmentPresentation]
    [Register("torteza.droid.views.ContratarProductoNoDisponibleView")]
    public class ContratarProductoNoDisponibleAlertView : BaseDialogFragment<ContratarProductoNoDisponibleAlertViewModel>
    {
        private View view;
        private LinearLayout llDialog;
        private Dialog dialog;

        protected override int FragmentId => Resource.Layout.contratar_producto_no_disponible_alert;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // Kept as a field so later code can reach the dialog's container layout without
            // searching the view again.
            llDialog = view.FindViewById<LinearLayout>(Resource.Id.llEdicionClave_Dialog);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // The base class builds the dialog; only its window appearance is changed here, before
            // it is returned to the fragment manager.
            dialog = base.OnCreateDialog(savedInstanceState);
            // Replaces the window background with a solid colour drawable, so any part of the
            // window around the layout shows that colour instead of the theme's frame.
            dialog.Window.SetBackgroundDrawable(new Android.Graphics.Drawables.ColorDrawable(Resources.GetColor(Resource.Color.colorLightGreyy)));
            // Centre gravity places the dialog window in the middle of the screen, whatever its
            // size.
            dialog.Window.SetGravity(GravityFlags.Center);
            return dialog;
        }
    }
}

/*
 * Presents the signature key change form as a fragment in the main view's content frame. The
 * accept button is looked up when the view is created. Its click handler, which closes the soft
 * keyboard, is attached only between OnResume and OnPause.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentationAttribute(
        typeof(MainViewModel),
        Resource.Id.content_frame,
        true)]
    public class CambiarClaveFirmaView : BaseFragment<CambiarClaveFirmaViewModel>
    {
        protected CustomButton btAceptar;

        protected override int FragmentId => Resource.Layout.cambiarclavefirmaview;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            btAceptar = view.FindViewById<CustomButton>(Resource.Id.btAceptar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Subscribing here and unsubscribing in OnPause keeps exactly one handler attached
            // while the fragment is resumed.
            btAceptar.Click += BtAceptar_Click;
        }

        public override void OnPause()
        {
            // The handler is detached before the base pause logic runs, so no click can reach it
            // during or after the pause.
            btAceptar.Click -= BtAceptar_Click;
            base.OnPause();
        }

        private void BtAceptar_Click(object sender, EventArgs e)
        {
            // If no keyboard handler is set, the null-conditional call turns the click into a
            // no-op.
            mKeyboardHandler?.CloseSoftKeyboard(true);
        }
    }
}

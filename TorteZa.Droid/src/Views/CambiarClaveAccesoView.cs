/*
 * Presents the access key change form as a fragment in the main view's content frame. Its accept
 * button is found once when the view is created, and its click handler is attached only while the
 * fragment is resumed. Pressing the button closes the soft keyboard through the base class's
 * keyboard handler.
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
    public class CambiarClaveAccesoView : BaseFragment<CambiarClaveAccesoViewModel>
    {
        protected CustomButton btAceptar;

        protected override int FragmentId => Resource.Layout.cambiarclaveaccesoview;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            btAceptar = view.FindViewById<CustomButton>(Resource.Id.btAceptar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // The handler is added in OnResume and removed in OnPause, so it is attached once per
            // resume and does not pile up across pause and resume cycles.
            btAceptar.Click += BtAceptar_Click;
        }

        public override void OnPause()
        {
            base.OnPause();
            btAceptar.Click -= BtAceptar_Click;
        }

        private void BtAceptar_Click(object sender, EventArgs e)
        {
            // The null-conditional call means the click does nothing if no keyboard handler is
            // set.
            mKeyboardHandler?.CloseSoftKeyboard(true);
        }
    }
}

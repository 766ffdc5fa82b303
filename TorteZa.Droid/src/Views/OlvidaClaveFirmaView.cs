/*
 * Presents a fragment in the main content frame with a request button that closes the soft
 * keyboard when tapped. The view sets no command on the button itself. The handler is attached on
 * resume and removed on pause, so it never stacks across resumes.
 */
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Views;
using Plugin.CurrentActivity;
using System;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.OlvidaClaveFirmaView")]
    public class OlvidaClaveFirmaView : BaseFragment<OlvidaClaveFirmaViewModel>
    {
        protected CustomButton btSolicitar;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // The button is found once per created view and reused by OnResume and OnPause.
            btSolicitar = view.FindViewById<CustomButton>(Resource.Id.btSolicitar);
            return view;
        }

        protected override int FragmentId => Resource.Layout.fragment_olvida_clave_firma;

        public override void OnResume()
        {
            base.OnResume();
            btSolicitar.Click += BtSolicitar_Click;
        }

        public override void OnPause()
        {
            base.OnPause();
            // The handler is removed after the base call, mirroring OnResume, which attaches it
            // after the base call.
            btSolicitar.Click -= BtSolicitar_Click;
        }

        private void BtSolicitar_Click(object sender, EventArgs e)
        {
            // The call is skipped when no keyboard handler is available, so a tap then does
            // nothing from this class.
            mKeyboardHandler?.CloseSoftKeyboard(true);
        }
    }
}

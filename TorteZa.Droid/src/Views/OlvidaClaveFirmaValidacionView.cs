/*
 * Presents a fragment in the main content frame whose confirm button closes the soft keyboard. The
 * button's own action presumably comes from the layout's bindings, since no command is set here.
 * The click handler exists only between OnResume and OnPause, so taps while paused do nothing from
 * this class.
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
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Views;
using Plugin.CurrentActivity;
using System;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.OlvidaClaveFirmaValidacionView")]
    public class OlvidaClaveFirmaValidacionView : BaseFragment<OlvidaClaveFirmaValidacionViewModel>
    {
        protected CustomButton btConfirmar;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // The button is looked up once per created view and used by the resume and pause
            // handlers.
            btConfirmar = view.FindViewById<CustomButton>(Resource.Id.btConfirmar);
            return view;
        }

        protected override int FragmentId => Resource.Layout.fragment_olvida_clave_firma_validacion;

        public override void OnResume()
        {
            base.OnResume();
            btConfirmar.Click += BtConfirmar_Click;
        }

        public override void OnPause()
        {
            base.OnPause();
            // The handler is removed after the base call. It was attached after the base call in
            // OnResume.
            btConfirmar.Click -= BtConfirmar_Click;
        }

        private void BtConfirmar_Click(object sender, EventArgs e)
        {
            // The null-conditional skips closing if no keyboard handler is available.
            mKeyboardHandler?.CloseSoftKeyboard(true);
        }
    }
}

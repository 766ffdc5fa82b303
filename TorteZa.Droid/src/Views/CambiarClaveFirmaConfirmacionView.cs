/*
 * Shows the signature key change confirmation screen as a fragment in the main view's content
 * frame. While the fragment is resumed it hides the host activity's shared toolbar, and it makes
 * the toolbar visible again in OnStop. The button click handler closes the soft keyboard through
 * the base class's keyboard handler.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentationAttribute(
        typeof(MainViewModel),
        Resource.Id.content_frame,
        true)]
    public class CambiarClaveFirmaConfirmacionView : BaseFragment<CambiarClaveFirmaConfirmacionViewModel>
    {
        protected CustomButton btAceptar;
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.cambiarclavefirmaconfirmacionview;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar is owned by the host activity, so it is found through Activity rather
            // than in this fragment's own view.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.mainActivityToolbar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Hidden on every resume, so the toolbar stays off even when the fragment returns from
            // the background.
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // The toolbar is shown again only at stop, not at pause, so it stays hidden while the
            // fragment is merely paused.
            toolbar.Visibility = ViewStates.Visible;
        }

        private void BtAceptar_Click(object sender, EventArgs e)
        {
            mKeyboardHandler?.CloseSoftKeyboard(true);
        }
    }
}

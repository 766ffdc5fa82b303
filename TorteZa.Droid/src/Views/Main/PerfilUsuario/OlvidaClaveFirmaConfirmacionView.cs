/*
 * Shows the OlvidaClaveFirmaConfirmacionViewModel screen in the main content frame, laid out from
 * olvida_clave_firma_confirmacion. The activity's toolbar, found in OnCreateView, is hidden in
 * OnResume and made visible again only in OnStop. It therefore stays hidden while the fragment is
 * paused but not yet stopped.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Base = MvvmCross.Platforms.Android.Core;

using AndroidX.RecyclerView.Widget;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Presenters;
using Android.Content.Res;
using AndroidX.AppCompat.Widget;

using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Platforms.Android.Views;
using TorteZa.Core.Messages;

namespace TorteZa.Droid.Views.Main.PerfilUsuario
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.OlvidaClaveFirmaConfirmacionView")]
    public class OlvidaClaveFirmaConfirmacionView : BaseFragment<OlvidaClaveFirmaConfirmacionViewModel>
    {
        View view;

        AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.olvida_clave_firma_confirmacion;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar1);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {

            base.OnStop();

            // Restored after base.OnStop, once the fragment is no longer visible. OnPause leaves
            // the toolbar hidden.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}

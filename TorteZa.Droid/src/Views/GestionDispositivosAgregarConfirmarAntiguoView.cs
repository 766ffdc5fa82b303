/*
 * Hides the host activity's toolbar while this fragment screen is in the foreground and shows it
 * again once the screen stops. OnCreateView caches the toolbar, OnResume sets it to Gone and
 * OnStop sets it to Visible. OnPause adds nothing, so the toolbar stays hidden while the fragment
 * is only paused.
 */
using Android.App;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// MvvmCross places this fragment in the home_content container of the activity hosting
    /// MainViewModel, and the true argument adds the transaction to the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.home_content, true)]
    public class GestionDispositivosAgregarConfirmarAntiguoView : BaseFragment<GestionDispositivosAgregarConfirmarAntiguoViewModel>
    {
        protected override int FragmentId => Resource.Layout.gestion_dispositivos_agregar_confirmar_antiguo_view;

        View view;
        Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            toolbar = base.Activity.FindViewById<Toolbar>(Resource.Id.toolbar);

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
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}

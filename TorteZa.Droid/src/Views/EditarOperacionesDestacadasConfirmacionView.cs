/*
 * Fragment shown in the main view model's content frame that hides the activity's shared toolbar
 * while it is visible. OnCreateView finds the toolbar on the host activity, OnResume hides it and
 * OnStop shows it again. OnResume and OnStop rely on OnCreateView having stored the toolbar first.
 */
using Android.Content.Res;
using Android.Gms.Location;
using Android.OS;
using Android.Views;
using AndroidX.CoordinatorLayout.Widget;
using AndroidX.RecyclerView.Widget;
using Com.Telerik.Widget.List;
using TorteZa.Core;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Helpers;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using SearchView = AndroidX.AppCompat.Widget.SearchView;



using Android.App;
using Android.Util;
using Android.Content;

using AndroidX.AppCompat.Widget;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The final true argument is passed through to MvvmCross's fragment presentation settings for
    /// this content frame.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class EditarOperacionesDestacadasConfirmacionView : BaseFragment<EditarOperacionesDestacadasConfirmacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.view_editar_operaciones_destacadas_confirmacion;

        View view;
        Toolbar toolbar;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar belongs to the host activity, not to this fragment's layout, so changing
            // its visibility affects the whole screen.
            this.toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Hidden on every resume, so the toolbar stays hidden even after the app returns from
            // the background.
            this.toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Restored in OnStop rather than OnPause, so the toolbar stays hidden while the
            // fragment is still partly visible.
            this.toolbar.Visibility = ViewStates.Visible;
        }
    }
}

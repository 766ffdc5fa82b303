/*
 * Presents the view_recargar_telefono_confirmacion layout, hides the activity's shared toolbar
 * while it is on screen and lets the user share a PDF. OnCreateView caches the toolbar and the
 * share row, OnResume hides the toolbar and attaches the click handler, OnPause detaches it, and
 * OnStop shows the toolbar again. A click hands the view model's Filepath to
 * ShareHelper.SharePdfDocument with the fragment's Context.
 */
using System;
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Content.Res;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.CoordinatorLayout.Widget;
using Google.Android.Material.Dialog;
using Google.Android.Material.Snackbar;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using static AndroidX.CoordinatorLayout.Widget.CoordinatorLayout;

using Android.App;
using Android.Content;
using Android.Provider;
using Android.Widget;
using MvvmCross.Binding.BindingContext;
using Android.Graphics;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Shown inside mainLayoutDashboard of the MainViewModel screen and added to the back stack, so
    /// Back returns to the previous fragment.
    /// </summary>
    [MvxFragmentPresentation(
         typeof(MainViewModel),
         Resource.Id.mainLayoutDashboard,
         addToBackStack: true)]
    public class RecargarTelefonoConfirmacionView : BaseFragment<RecargarTelefonoConfirmacionViewModel>
    {
        AndroidX.AppCompat.Widget.Toolbar toolbar;
        LinearLayout llCompartirJustificante;


        protected override int FragmentId => Resource.Layout.view_recargar_telefono_confirmacion;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar belongs to the hosting activity, not this fragment, so it is looked up
            // on Activity and must be restored when the fragment stops.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            llCompartirJustificante = view.FindViewById<LinearLayout>(Resource.Id.ll_compartir_justificante);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = ViewStates.Gone;
            // Paired with the removal in OnPause, so each resume adds exactly one handler.
            llCompartirJustificante.Click += Bt_Compartir;
        }

        public override void OnPause()
        {
            llCompartirJustificante.Click -= Bt_Compartir;
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Restored in OnStop rather than OnPause so the toolbar stays hidden while the screen
            // is only partly covered.
            toolbar.Visibility = ViewStates.Visible;
        }

        void Bt_Compartir(object sender, EventArgs e)
        {
            ShareHelper.SharePdfDocument(this.Context, ViewModel.Filepath?.Replace("file://", ""));
        }
    }
}

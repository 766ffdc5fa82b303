/*
 * Shows the confirmation for an edited periodic transfer inside the main fragment container and
 * lets the user share its receipt. OnCreateView finds the activity's toolbar and the share row.
 * OnResume hides the toolbar and subscribes the share handler, OnPause unsubscribes it, and OnStop
 * shows the toolbar again. On each tap, the handler reads the file path from the view model and
 * passes ShareHelper a plain path.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using Google.Android.Material.BottomSheet;
using Google.Android.Material.Dialog;
using Google.Android.Material.TextField;
using Google.Android.Material.Tabs;
using TorteZa.Core.ViewModels;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using System;
using static Android.Views.ViewGroup;
using static Android.Widget.RadioGroup;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Edit confirmation screen with a share button for the PDF receipt; it hides the activity
    /// toolbar while visible.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.fragment_container, true)]
    [Register("torteza.droid.views.TransferenciasPeriodicasEditarConfirmacionView")]
    public class TransferenciasPeriodicasEditarConfirmacionView : BaseFragment<TransferenciasPeriodicasEditarConfirmacionViewModel>
    {
        private Toolbar toolbar;
        private LinearLayout llCompartirJustificante;

        protected override int FragmentId => Resource.Layout.fragment_transferenciasperiodicas_editar_confirmacion;


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar is looked up on the host activity because it is outside this fragment's
            // layout; OnResume and OnStop both rely on this lookup having found it.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            llCompartirJustificante = view.FindViewById<LinearLayout>(Resource.Id.ll_EditarTransferenciaPeriodicaConfirmacion_Compartir);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            toolbar.Visibility = ViewStates.Gone;

            // Click handler attached on resume and detached on pause, keeping exactly one
            // subscription.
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

            // The toolbar is shown again in OnStop rather than OnPause, so it stays hidden while
            // this screen is only partly covered.
            toolbar.Visibility = ViewStates.Visible;
        }

        #region Bindings 

        private void Bt_Compartir(object sender, EventArgs e)
        {
            ShareHelper.SharePdfDocument(this.Context, ViewModel.Filepath.Replace("file://", ""));
        }
        #endregion
    }
}

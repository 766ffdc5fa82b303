/*
 * Shows a health contract confirmation fragment in the main activity's content frame, where the
 * user can share a PDF receipt. OnCreateView caches the activity's shared toolbar and the share
 * row. OnResume hides the toolbar and attaches the row's click handler, OnPause detaches it, and
 * OnStop shows the toolbar again. A tap passes the view model's file path to ShareHelper as a
 * plain path.
 */
using Android.Views;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Helpers;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Widget;
using System;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Preserve(AllMembers = true)]
    public class ContratacionSaludConfirmacionView : BaseFragment<ContratacionSaludConfirmacionViewModel>
    {
        View view;
        Toolbar toolbar;
        private LinearLayout llCompartirJustificante;

        protected override int FragmentId => Resource.Layout.view_contratacion_salud_confirmacion;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container,
                                          Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar belongs to the host activity, not to this layout, so hiding it affects
            // the whole screen until OnStop restores it.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            llCompartirJustificante = view.FindViewById<LinearLayout>(Resource.Id.llCompartirJustificante);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = ViewStates.Gone;
            // Pairing this with the removal in OnPause keeps one subscription per resume, so
            // repeated resume and pause cycles never stack handlers.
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
            toolbar.Visibility = ViewStates.Visible;
        }

        private void Bt_Compartir(object sender, EventArgs e)
        {
            if (ViewModel.Filepath != null)
            {
                ShareHelper.SharePdfDocument(Context, ViewModel.Filepath.Replace("file://", ""));
            }
        }
    }
}

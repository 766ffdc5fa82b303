/*
 * Shows the confirmation for an extraordinary withdrawal from a goal, with the activity's shared
 * toolbar hidden and a tappable area that shares the receipt as a PDF. The toolbar is hidden on
 * resume and shown again on stop. The share tap is handled only between resume and pause, and it
 * hands the view model's file path to ShareHelper once the URI scheme has been removed.
 */
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.RetiradaExtraordinariaMetaConfirmacionView")]
    public class RetiradaExtraordinariaMetaConfirmacionView : BaseFragment<RetiradaExtraordinariaMetaConfirmacionViewModel>
    {
        View view;
        Toolbar toolbar;
        LinearLayout llCompartirJustificante;
        protected override int FragmentId => Resource.Layout.RetiradaExtraordinariaMetaConfirmacionView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            // This is found in the fragment's own view, unlike the toolbar, which comes from the
            // activity.
            llCompartirJustificante = view.FindViewById<LinearLayout>(Resource.Id.ll_compartir_justificante);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = ViewStates.Gone;
            // It is removed again on pause, so repeated resumes do not stack up handlers.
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
                ShareHelper.SharePdfDocument(Context, ViewModel.Filepath?.Replace("file://", ""));
        }
    }
}

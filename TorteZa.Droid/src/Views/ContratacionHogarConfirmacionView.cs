/*
 * Shows the home-insurance contract confirmation and lets the user share its receipt as a PDF.
 * While the fragment is resumed, the activity's footer bar is hidden and a tap on the share row is
 * handled; the bar comes back only when the fragment stops. Sharing passes the view model's file
 * path, with its file scheme removed, to ShareHelper.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using TorteZa.Core.ViewModels;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(
        typeof(MainViewModel),
        Resource.Id.content_frame_main,
        true)]
    [Register("torteza.droid.views.ContratacionHogarConfirmacionView")]
    public class ContratacionHogarConfirmacionView : BaseFragment<ContratacionHogarConfirmacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.contratacion_hogar_confirmacion_fragment;

        private Toolbar toolbar;
        private LinearLayout llCompartirJustificante;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // The footer bar belongs to the hosting activity, so it is looked up there and not in
            // this fragment's view.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.footer_bar);
            llCompartirJustificante = view.FindViewById<LinearLayout>(Resource.Id.llCompartirJustificante);

            return view;
        }



        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = ViewStates.Gone;

            // The click handler is added on resume and removed on pause, so repeated resumes do
            // not stack extra share calls.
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
                ShareHelper.SharePdfDocument(this.Context, ViewModel.Filepath.Replace("file://", ""));

            }
        }

    }
}

/*
 * Displays the dental contracting confirmation screen, hiding the host activity's toolbar while
 * resumed and restoring it on stop. While resumed, a tap on llCompartirJustificante shares the PDF
 * whose path the view model exposes in Filepath.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Plugin.Visibility;
using System;
using AndroidX.AppCompat.Widget;


namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(
        typeof(MainViewModel),
        Resource.Id.content_frame,
        true,
        isCacheableFragment: false
    )]
    public class ContratacionDentalConfirmacionView : BaseFragment<ContratacionDentalConfirmacionViewModel>
    {
        private Android.Views.View view;
        AndroidX.AppCompat.Widget.Toolbar toolbar;
        LinearLayout llCompartirJustificante;


        protected override int FragmentId => Resource.Layout.fragment_contratacion_dental_confirmacion;

        public override Android.Views.View OnCreateView(
            LayoutInflater inflater,
            ViewGroup container,
            Bundle savedInstanceState
        )
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            llCompartirJustificante = view.FindViewById<LinearLayout>(Resource.Id.llCompartirJustificante);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = ViewStates.Gone;

            // Attached here and detached in OnPause, so each resume adds the click handler once.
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

            // Runs on stop rather than pause so the toolbar stays hidden for as long as this
            // screen is visible.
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

/*
 * Confirmation fragment for a GDPR purposes change, shown in the main activity's content frame.
 * The activity toolbar is hidden from OnResume until OnStop. Tapping the share area sends the PDF
 * at the view model's path through the share helper. The tap handler is attached in OnResume and
 * detached in OnPause.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Plugin.Color.Platforms.Android;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content_frame, true)]
    [Register("torteza.droid.views.GdprConfirmacionFinalidadesPseView")]
    public class GdprConfirmacionFinalidadesPseView : BaseFragment<GdprConfirmacionFinalidadesPseViewModel>
    {
        private View view;
        private AndroidX.AppCompat.Widget.Toolbar toolbar;
        private LinearLayout llCompartirJustificante;
        
        protected override int FragmentId => Resource.Layout.view_gdpr_confirmacion_finalidades_pse;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar belongs to the hosting activity and must exist there, because OnResume
            // uses it without a check.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);

            llCompartirJustificante = view.FindViewById<LinearLayout>(Resource.Id.llCompartirJustificante);
            
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // The toolbar is hidden only while this screen is resumed.
            toolbar.Visibility = ViewStates.Gone;
            
            llCompartirJustificante.Click += Bt_Compartir;
        }

        public override void OnPause()
        {
            // Removing the handler here matches the subscription in OnResume, keeping one handler
            // per resume.
            llCompartirJustificante.Click -= Bt_Compartir;
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // The toolbar is restored on stop, so it reappears only once this screen is no longer
            // visible.
            toolbar.Visibility = ViewStates.Visible;
        }

        private void Bt_Compartir(object sender, EventArgs e)
        {
            ShareHelper.SharePdfDocument(Context, ViewModel.Filepath.Replace("file://",""));
        }
    }
}

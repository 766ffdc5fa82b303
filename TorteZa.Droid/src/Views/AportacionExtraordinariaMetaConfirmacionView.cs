/*
 * Confirmation screen fragment that hides the activity's shared toolbar while it is shown and
 * shares the view model's file as a PDF when the share row is tapped. The toolbar is hidden in
 * OnResume and restored only in OnStop, while the click handler exists only between OnResume and
 * OnPause.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AportacionExtraordinariaMetaConfirmacionView")]
    public class AportacionExtraordinariaMetaConfirmacionView : BaseFragment<AportacionExtraordinariaMetaConfirmacionViewModel>
    {
        Android.Views.View view;
        AndroidX.AppCompat.Widget.Toolbar toolbar;

        LinearLayout llCompartirJustificante;

        protected override int FragmentId => Resource.Layout.fragment_aportacion_extraordinaria_meta_confirmacion;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar belongs to the hosting activity, not to this layout, so other screens
            // see whatever visibility this fragment leaves on it.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            llCompartirJustificante = view.FindViewById<LinearLayout>(Resource.Id.llCompartirJustificante);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = ViewStates.Gone;

            // Subscribed here and removed in OnPause, so repeated resumes never stack more than
            // one handler on the row.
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

        private void Bt_Compartir(object sender, System.EventArgs e)
        {
            if (ViewModel.Filepath != null)
            {
                ShareHelper.SharePdfDocument(Context, ViewModel.Filepath?.Replace("file://", ""));
            }
        }
    }
}

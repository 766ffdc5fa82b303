/*
 * Confirmation fragment shown in the main activity's content frame. While it is resumed it hides
 * the activity's toolbar, and it shows the toolbar again on stop. A tappable layout shares the PDF
 * whose path the view model exposes. The tap handler is attached in OnResume and detached in
 * OnPause, so exactly one handler exists while the screen is active.
 */
using AndroidX.AppCompat.Widget;
using Android.Widget;
using System;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.Helpers;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Helpers;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Plugin.Color.Platforms.Android;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content_frame, true)]

    [Register("torteza.droid.views.DomiciliacionesConfirmacionView")]
    public class DomiciliacionesConfirmacionView : BaseFragment<DomiciliacionesConfirmacionViewModel>
    {
        private AndroidX.AppCompat.Widget.Toolbar toolbar;
        LinearLayout llCompartirJustificante;

        protected override int FragmentId => Resource.Layout.view_domiciliacion_confirmacion;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar belongs to the hosting activity, not to this fragment's layout. It is
            // shared with other screens, which is why its visibility must be restored.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);

            llCompartirJustificante = view.FindViewById<LinearLayout>(Resource.Id.llCompartirJustificante);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // The toolbar is hidden only from resume onward. The matching restore happens in
            // OnStop.
            toolbar.Visibility = ViewStates.Gone;

            llCompartirJustificante.Click += Bt_Compartir;
        }

        public override void OnPause()
        {
            // Detaching here balances the subscription made in OnResume, so repeated resumes do
            // not stack handlers.
            llCompartirJustificante.Click -= Bt_Compartir;

            base.OnPause();
        }
        public override void OnStop()
        {
            base.OnStop();
            // The toolbar is restored on stop rather than on pause, so it stays hidden while the
            // screen is still visible.
            toolbar.Visibility = ViewStates.Visible;
        }

        void Bt_Compartir(object sender, EventArgs e)
        {
            if(ViewModel.Filepath != null)
                ShareHelper.SharePdfDocument(Context, ViewModel.Filepath?.Replace("file://", ""));
        }
    }
}

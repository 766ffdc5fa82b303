/*
 * Shows the Traspasos confirmation screen, hides the activity's shared toolbar while it is
 * visible, and lets the user share a receipt PDF from a tappable row. The toolbar is hidden on
 * OnResume and restored on OnStop. The row's Click handler is attached on OnResume and removed on
 * OnPause, so repeated resumes never stack handlers.
 */
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Helpers;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Plugin.Messenger;
using System;


namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TraspasosConfirmacionView")]

    public class TraspasosConfirmacionView : BaseFragment<TraspasosConfirmacionViewModel>
    {
        private View view;
        private AndroidX.AppCompat.Widget.Toolbar toolbar;

        private LinearLayout llCompartirJustificante;


        protected override int FragmentId => Resource.Layout.TraspasosConfirmacionView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The root view is kept in a field as well as returned to the framework.
            view = base.OnCreateView(inflater, container, savedInstanceState);

            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            llCompartirJustificante = view.FindViewById<LinearLayout>(Resource.Id.LlCompartirJustificante);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = ViewStates.Gone;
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
            ShareHelper.SharePdfDocument(this.Context, ViewModel.Filepath?.Replace("file://", ""));
        }

    }
}

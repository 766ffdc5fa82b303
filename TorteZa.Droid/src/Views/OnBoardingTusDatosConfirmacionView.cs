/*
 * Confirmation fragment in the onboarding container whose toolbar close icon does not navigate
 * back but runs the view model's ShowMensajeEstasSeguroCommand, discarding the returned task. The
 * icon is shown and its handler attached in OnResume, and both are undone in OnPause, so exactly
 * one handler is active while the fragment is resumed.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.ViewPager2.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System;
using Android.Runtime;
using AndroidX.RecyclerView.Widget;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.onBoardingInterior, true)]
    [Android.Runtime.Register("torteza.droid.views.OnBoardingTusDatosConfirmacionView")]
    public class OnBoardingTusDatosConfirmacionView : BaseFragment<OnBoardingTusDatosConfirmacionViewModel>
    {
        View view;
        View toolbarContainer;

        ImageView ivClose;

        protected override int FragmentId => Resource.Layout.on_boarding_tus_datos_confirmacion_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            toolbarContainer = view.FindViewById<View>(Resource.Id.toolbarContainer);
            // The layout must contain toolbarContainer with an ivClose child, or this line throws
            // a NullReferenceException.
            ivClose = toolbarContainer.FindViewById<ImageView>(Resource.Id.ivClose);

            return view;
        }


        public override void OnResume()
        {
            base.OnResume();
            ivClose.Click += IvClose_Click;
            ivClose.Visibility = ViewStates.Visible;
        }


        public override void OnPause()
        {
            ivClose.Click -= IvClose_Click;
            ivClose.Visibility = ViewStates.Gone;
            base.OnPause();
        }

        private void IvClose_Click(object sender, EventArgs e)
        {
            _ = ViewModel.ShowMensajeEstasSeguroCommand.ExecuteAsync();
        }
    }
}

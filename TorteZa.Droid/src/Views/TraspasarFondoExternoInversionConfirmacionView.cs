/*
 * Confirmation fragment for a transfer to an external fund, hosted in MainViewModel's content
 * frame. While the fragment is resumed it hides the activity's toolbar, and the toolbar is shown
 * again in OnStop. Tapping the share row hands the view model's PDF path to ShareHelper, but only
 * when a path exists.
 */
using System;

using Android.Views;

using AndroidX.AppCompat.Widget;

using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;


using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The third argument adds the fragment to the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class TraspasarFondoExternoInversionConfirmacionView : BaseFragment<TraspasarFondoExternoInversionConfirmacionViewModel>
    {
        protected override int FragmentId => Resource.Layout.View_TraspasarFondoExternoInversion_Confirmacion;
        private View view;
        Toolbar toolbar;
        Android.Widget.LinearLayout llCompartirJustificante;

        public override View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar belongs to the host activity's layout, not the fragment's, so it is
            // looked up through Activity.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
            llCompartirJustificante = view.FindViewById<Android.Widget.LinearLayout>(Resource.Id.llCompartirJustificante);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // The toolbar is restored in OnStop, not OnPause, so a pause that is not followed by a
            // stop leaves it hidden.
            toolbar.Visibility = Android.Views.ViewStates.Gone;

            llCompartirJustificante.Click += Bt_Compartir;
        }

        public override void OnPause()
        {
            // The handler is removed before the base pause so no share tap is handled once the
            // fragment is pausing.
            llCompartirJustificante.Click -= Bt_Compartir;
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();

            toolbar.Visibility = Android.Views.ViewStates.Visible;
        }

        private void Bt_Compartir(object sender, EventArgs e)
        {
            if (ViewModel.Filepath != null)
            {
                ShareHelper.SharePdfDocument(Context, ViewModel.Filepath?.Replace("file://", ""));
            }
        }
    }
}

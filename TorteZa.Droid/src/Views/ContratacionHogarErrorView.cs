/*
 * Shows the home-insurance contract error screen and hides the activity's footer bar while it is
 * resumed. Unlike the sibling dental screens, it restores the bar in OnPause rather than OnStop.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Base;
using MvvmCross.Commands;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(
        typeof(MainViewModel),
        Resource.Id.content_frame_main,
        true)]
    [Register("torteza.droid.views.ContratacionHogarErrorView")]
    public class ContratacionHogarErrorView : BaseFragment<ContratacionHogarErrorViewModel>
    {
        protected override int FragmentId => Resource.Layout.contratacion_hogar_error_fragment;
        private Toolbar toolbar;
       

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar comes from the activity, so OnResume and OnPause depend on this lookup
            // having run.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.footer_bar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            toolbar.Visibility = ViewStates.Gone;

        }

        public override void OnPause()
        {
            base.OnPause();

            // The bar becomes visible again as soon as the fragment pauses, even while it is still
            // on screen.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}

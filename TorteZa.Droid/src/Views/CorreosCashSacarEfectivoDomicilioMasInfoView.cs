/*
 * Information fragment shown in the main content frame. It hides the activity's modal toolbar from
 * each resume until the fragment stops, then shows it again.
 */
using Android;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.CorreosCashSacarEfectivoDomicilioMasInfoView")]
    public class CorreosCashSacarEfectivoDomicilioMasInfoView : BaseFragment<CorreosCashSacarEfectivoDomicilioMasInfoViewModel>
    {
        private View view;
        private Toolbar toolbar;
        protected override int FragmentId => Resource.Layout.fragment_correos_cash_sacar_efectivo_domi_mas_info;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar belongs to the activity, so the fragment searches Activity rather than
            // its own inflated view. A layout without toolbarModal leaves the field null before
            // OnResume uses it.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbarModal);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Hidden on every resume, so returning to this fragment hides the toolbar again after
            // a previous stop showed it.
            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();
            // Shown again only at stop. A pause alone keeps it hidden.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}

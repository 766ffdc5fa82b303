/*
 * Fragment presented in the main activity's content frame that hides the activity's shared main
 * toolbar while it is resumed and shows it again once stopped. The toolbar is fetched in
 * OnCreateView, so OnResume and OnStop depend on that call having run first.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.Widget;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The third argument adds this fragment to the back stack when it is shown.
    /// </summary>
    [MvxFragmentPresentation(
        typeof(MainViewModel),
        Resource.Id.flContentMain,
        true
    )]
    [Register("torteza.droid.views.MultiFirmaMultipleConfirmacionView")]
    public class MultiFirmaMultipleConfirmacionView : BaseFragment<MultiFirmaMultipleConfirmacionViewModel>
    {
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.fragment_multi_firma_multiple_confirmacion;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // The toolbar belongs to the hosting activity, not this fragment's layout, so changing
            // its visibility affects the whole screen.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbarMain);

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
        }

        public override void OnStop()
        {
            base.OnStop();
            // Restoring in OnStop rather than OnPause keeps the toolbar hidden through a pause
            // that does not stop the fragment.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}

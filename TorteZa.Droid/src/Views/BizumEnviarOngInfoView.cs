/*
 * Shows the introduction screen of the send-to-ONG Bizum flow, using the view_bizumenviarongintro
 * layout. The activity's shared toolbar is hidden from OnResume to OnPause, because the layout is
 * shown without it. All data and commands come from the bound view model through BaseFragment.
 */
using Android.Content;
using TorteZa.Droid.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using AndroidX.AppCompat.Widget;
using Android.Views;
using TorteZa.Core.ViewModels;
using Android.OS;
using MvvmCross.Binding.BindingContext;
using AndroidX.Core.Widget;
using Android.Widget;
using TorteZa.Droid.CustomViews;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;
using TorteZa.Core.ViewModels.Bizum.Parcial;
using TorteZa.Core.Models;
using Android.Runtime;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content, addToBackStack: true)]
    [Register("torteza.droid.views.BizumEnviarOngInfoView")]
    public class BizumEnviarOngInfoView : BaseFragment<BizumEnviarOngInfoViewModel>
    {
        private AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.view_bizumenviarongintro;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // Activity-level lookup, because the toolbar is not part of this fragment's layout.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            // Brings the shared toolbar back for whatever screen is shown next.
            toolbar.Visibility = ViewStates.Visible;
            base.OnPause();
        }
    }
}

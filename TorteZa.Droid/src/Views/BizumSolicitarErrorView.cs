/*
 * Shows the error screen of a Bizum request. It works like the other result screens in this flow.
 * Its layout is inflated by BaseFragment, and the activity's shared toolbar is hidden in OnResume
 * and made visible again in OnPause, so the change lasts only while the fragment is in the
 * foreground.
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
    [Register("torteza.droid.views.BizumSolicitarErrorView")]
    public class BizumSolicitarErrorView : BaseFragment<BizumSolicitarErrorViewModel>
    {
        private AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.view_bizumsolicitarerror;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // The activity owns this toolbar, so changing its visibility affects the whole window
            // and must be undone.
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
            // Reverses the OnResume change before the base class pauses the fragment.
            toolbar.Visibility = ViewStates.Visible;
            base.OnPause();
        }
    }
}

/*
 * Shows the welcome screen of the Bizum key sign-up flow as an MvvmCross fragment. Unlike the
 * confirmation and error screens, it does not touch the activity toolbar, so the toolbar keeps
 * whatever visibility it already had.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.SwipeRefreshLayout.Widget;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using FragmentTransaction = AndroidX.Fragment.App.FragmentTransaction;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Presented in frame_container of the MainViewModel host and added to the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frame_container, addToBackStack: true,
                             popBackStackImmediateFlag: MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.Inclusive)]
    [Register("torteza.droid.views.BizumAltaClaveBizumWelcomeView")]
    public class BizumAltaClaveBizumWelcomeView : BaseFragment<BizumAltaClaveBizumWelcomeViewModel>
    {
        protected override int FragmentId => Resource.Layout.fragment_bizum_alta_clave_bizum_welcome;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Returns the view built by the base class; no extra setup is done here.
            View view = base.OnCreateView(inflater, container, savedInstanceState);
            return view;
        }
    }
}

/*
 * Fragment in the main activity's content frame for the home summary. Each time it resumes, it
 * shows the toolbar menu controls and unlocks the side drawer through the hosting
 * BeltelinMainView.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.App;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(BeltelinMainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BeltelinHomeResumenView")]
    public class BeltelinHomeResumenView : BaseFragment<BeltelinHomeResumenViewModel>
    {
        private View view;

        protected override int FragmentId => Resource.Layout.beltelin_home_resumen_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            return view;
        }
    
        public override void OnResume()
        {
            base.OnResume();

            // The type pattern skips the call when the fragment is hosted by any other activity.
            // Visibility is set again on every resume, not just the first.
            if (base.Activity is BeltelinMainView mainView)
            {
                mainView.SetMenuVisibility(ViewStates.Visible);
            }
        }

        public override void OnPause()
        {
            base.OnPause();
        }
    }
}

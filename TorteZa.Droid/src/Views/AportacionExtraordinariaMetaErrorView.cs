/*
 * Shows a full-screen error step inside the main view model's content frame, added to the back
 * stack, and hides the activity's shared toolbar while it is on screen. The toolbar is looked up
 * once when the view is created, hidden on every resume and shown again on stop, so the next
 * screen in the frame gets it back.
 */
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
    [Register("torteza.droid.views.AportacionExtraordinariaMetaErrorView")]
    public class AportacionExtraordinariaMetaErrorView : BaseFragment<AportacionExtraordinariaMetaErrorViewModel>
    {
        
        private Toolbar toolbar;
        
        protected override int FragmentId => Resource.Layout.AportacionExtraordinariaMetaErrorView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            // The toolbar belongs to the hosting activity's layout, not to this fragment's view,
            // so it is searched on Activity.
            toolbar = Activity.FindViewById<Toolbar>(Resource.Id.toolbar);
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
            // This is restored in OnStop rather than OnPause, so a pause that is followed by a
            // resume keeps it hidden throughout.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}

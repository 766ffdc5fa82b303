/*
 * Shows the error screen for creating a periodic transfer as a fragment inside the main host, and
 * keeps the activity's toolbar hidden while it is on screen. OnCreateView must run first, since it
 * stores the toolbar that OnResume hides and OnStop shows again.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Text.Method;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using Google.Android.Material.BottomSheet;
using Google.Android.Material.Dialog;
using Google.Android.Material.TextField;
using Google.Android.Material.Tabs;
using TorteZa.Core.ViewModels;
using MvvmCross.Base;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;
using static Android.Views.ViewGroup;
using static Android.Widget.RadioGroup;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Placed in the fragment_container of the activity hosting MainViewModel; the third argument
    /// adds the transaction to the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.fragment_container, true)]
    [Register("torteza.droid.views.TransferenciasPeriodicasCrearErrorView")]
    public class TransferenciasPeriodicasCrearErrorView : BaseFragment<TransferenciasPeriodicasCrearErrorViewModel>
    {
        View view;
        private Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.fragment_transferenciasperiodicas_crear_error;


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            // Looked up on the activity rather than on this fragment's view, so other screens
            // share this toolbar and its visibility has to be put back when leaving.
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

            // Restored on stop rather than on pause, so a pause that does not also stop the
            // fragment leaves the toolbar hidden.
            toolbar.Visibility = ViewStates.Visible;
        }
    }
}

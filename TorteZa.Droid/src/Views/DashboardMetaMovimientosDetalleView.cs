/*
 * Detail fragment for goal movements that swaps the activity toolbar for the toolbarContainer in
 * its own layout while it is in the foreground. OnResume hides the activity toolbar, shows the
 * local container and subscribes to the view model's PropertyChanged, and OnPause undoes all
 * three, so the two overrides must stay paired.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.AppCompat.App;
using Com.Telerik.Widget.List;
using TorteZa.Core.Helpers;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.Converters;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Plugin.Messenger;
using System.ComponentModel;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.mainContent, true)]
    [Register("torteza.droid.views.DashboardMetaMovimientosDetalleView")]
    public class DashboardMetaMovimientosDetalleView
      : BaseFragment<DashboardMetaMovimientosDetalleViewModel>
    {
        private global::MvvmCross.DroidX.RecyclerView.MvxRecyclerView rvMovimientos;

        AndroidX.AppCompat.Widget.Toolbar toolbar;
        View toolbarContainer;

        protected override int FragmentId => Resource.Layout.fragment_dashboard_meta_movimientos_detalle;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            // Looked up on the activity because the toolbar lives outside this fragment's layout;
            // its visibility is shared with every other fragment in the activity.
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            toolbarContainer = view.FindViewById<View>(Resource.Id.toolbarContainer);

            return view; 
        }

        public override void OnResume()
        {
            base.OnResume();

            toolbar.Visibility = ViewStates.Gone;
            toolbarContainer.Visibility = ViewStates.Visible;
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        public override void OnPause()
        {
            // The null checks let OnPause run even if the lookups in OnCreateView never happened;
            // the activity toolbar is made visible again for the next screen.
            if (toolbarContainer != null)
            { 
                toolbarContainer.Visibility = ViewStates.Gone;
            }

            if (toolbar != null)
            { 
                toolbar.Visibility = ViewStates.Visible;
            }

            // Unsubscribing before base.OnPause stops the view model from holding a handler for a
            // fragment that is no longer on screen.
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;

            base.OnPause();
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {

        }
    }
}

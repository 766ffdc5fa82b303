/*
 * Hosts the list of citas for MiGestorCitasViewModel as a fragment shown in MainViewModel's
 * innerContent container. OnCreateView lets the base fragment inflate view_migestor_citas, then
 * sets up rvCitas with a one-column grid, 2dp spacing and a MyGestorRecyclerAdapter given header,
 * footer and no-data layout ids. That adapter handles the filter strip and loading more citas.
 * OnResume and OnPause only defer to the base.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Helpers;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Activity = Android.App.Activity;
using AndroidX.RecyclerView.Widget;
using MvvmCross.Platforms.Android.Binding.BindingContext;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.innerContent, true)]
    public class MiGestorCitasView : BaseFragment<MiGestorCitasViewModel>
    {
        private View view;
        private MvxRecyclerView rvCitas;
        protected override int FragmentId => Resource.Layout.view_migestor_citas;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            rvCitas = view.FindViewById<MvxRecyclerView>(Resource.Id.rvCitas);
            // A GridLayoutManager with span count 1 lays the items out as a single column.
            rvCitas.SetLayoutManager(new GridLayoutManager(this.Context, 1));
            rvCitas.AddItemDecoration(new GridSpacingItemDecoration(1, DimensionHelper.DipToPx(this.Context, 2f), false));
            // The binding context is cast because the adapter constructor takes an
            // IMvxAndroidBindingContext. The view lifecycle owner is passed on for the adapter's
            // info balloon.
            var adapter = new MyGestorRecyclerAdapter(this.Context, (IMvxAndroidBindingContext)this.BindingContext, this.ViewLifecycleOwner, Resource.Layout.item_header_migestor_citas, Resource.Layout.item_footer_migestor_citas, Resource.Layout.item_recycler_nodata_generico);
            rvCitas.Adapter = adapter;
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
        }
    }
}

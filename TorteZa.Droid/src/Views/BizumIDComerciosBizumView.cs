/*
 * Shows an MvvmCross-bound list laid out horizontally and, unlike the confirmation and error
 * screens, leaves the activity toolbar as it is. After the base class builds the view,
 * OnCreateView gives rvEliminarComercios its layout manager and adds the spacing decoration only
 * once.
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
using TorteZa.Droid.CustomViews;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// MvvmCross places this fragment in frame_container of the MainViewModel host and adds it to
    /// the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.frame_container, addToBackStack: true,
                             popBackStackImmediateFlag: MvvmCross.Platforms.Android.Presenters.Attributes.MvxPopBackStack.Inclusive)]
    [Register("torteza.droid.views.BizumIDComerciosBizumView")]
    public class BizumIDComerciosBizumView : BaseFragment<BizumIDComerciosBizumViewModel>
    {
        /// <summary>
        /// The MvxRecyclerView from this fragment's own layout, found by rvEliminarComercios.
        /// </summary>
        MvxRecyclerView rvEliminarComercios;

        protected override int FragmentId => Resource.Layout.fragment_bizum_i_d_comercios_bizum;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            rvEliminarComercios = view.FindViewById<MvxRecyclerView>(Resource.Id.rvEliminarComercios);            
            // Horizontal and not reversed, so item 0 sits at the start edge and the later items
            // follow toward the end.
            rvEliminarComercios.SetLayoutManager(new LinearLayoutManager(this.Context, LinearLayoutManager.Horizontal, false));
            // Adds a decoration only when the list has none, so a second pass over the same
            // RecyclerView does not stack another offset onto the first.
            if (rvEliminarComercios.ItemDecorationCount == 0)
                rvEliminarComercios.AddItemDecoration(new HorizontalRecyclerSpacingItemDecoration(-25));
            return view;
        }

        public override void OnResume()
        {
            // Only calls the base class; unlike the sibling screens, the toolbar visibility is not
            // changed here.
            base.OnResume();
        }
        public override void OnPause()
        {
            base.OnPause();
        }
    }
}

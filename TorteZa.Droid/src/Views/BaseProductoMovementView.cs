/*
 * A fragment base for product movement screens. It combines a header carousel of product cards
 * with previous/next buttons, a page indicator, a loading view and a deletable filter tag list.
 * Subclasses build the carousel through SetUpBindableViewPager and react through abstract hooks
 * for tag deletion, page selection and item clicks. pagerSelectedIndex holds the last page
 * handled; SetSelectedIndex and OnPageSelected use it together to decide whether a page change
 * reaches OnBindablePagerPageSelected. Button visibility follows the current page, and the button
 * click handlers live only between resume and pause.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager.Widget;
using Google.Android.Material.Tabs;
using MvvmCross;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.ViewModels;
using TorteZa.Droid.Views.Main.HomeResume.Adapters;

namespace TorteZa.Droid.Views;

public abstract class BaseProductoMovementView<TViewModel> : BaseMenuOperarFragment<TViewModel>
    , ViewPager.IOnPageChangeListener
    , TagsView.IOnTagDeleteListener
    , IProductoPagerFragmentHandler
    where TViewModel : IBaseOperativesViewModel
{
    public WrapContentHeightViewPager headerViewPager { get; private set; }
    protected TagsView filtersTagsView;
    protected View loadingMovimientosView;
    protected CirclePageIndicator viewpagerIndicator;
    protected ImageButton btPrevious;
    protected ImageButton btForward;
    protected ProductoPagerFragmentAdapter mAdapter;
    /// <summary>
    /// -1 means no page has been handled yet, so the first OnPageSelected for any page is passed
    /// on.
    /// </summary>
    protected int pagerSelectedIndex = -1;
    private CancellationTokenSource pagerCancellationToken;

    public abstract void OnTagDeleted(int position);

    protected abstract void OnBindablePagerPageSelected(int position);

    public abstract void OnItemClicked(ProductViewModel selectedViewModel);

    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {
        var view = base.OnCreateView(inflater, container, savedInstanceState);

        loadingMovimientosView = view.FindViewById(Resource.Id.loading_movimientos);
        headerViewPager = view.FindViewById<WrapContentHeightViewPager>(Resource.Id.header_viewpager);
        viewpagerIndicator = view.FindViewById<CirclePageIndicator>(Resource.Id.viewpagerIndicator);
        btPrevious = view.FindViewById<ImageButton>(Resource.Id.bt_previous);
        btForward = view.FindViewById<ImageButton>(Resource.Id.bt_forward);
        filtersTagsView = view.FindViewById<TagsView>(Resource.Id.filter_tags_view);
        // Views are looked up after the base inflates the layout. Later code uses the carousel
        // views without null checks, so the layout is expected to contain them.
        filtersTagsView?.setOnTagDeleteListener(this);

        return view;
    }

    public abstract bool ViewModelLoadingGeneral();

    protected void SetUpBindableViewPager(List<ProductViewModel> products)
    {
        // Uses the child fragment manager because the pages are fragments nested inside this
        // fragment.
        mAdapter = new ProductoPagerFragmentAdapter(ChildFragmentManager, this, products);

        headerViewPager.Adapter = mAdapter;

        viewpagerIndicator.SetViewPager(headerViewPager);

        headerViewPager.SetClipToPadding(false);

        headerViewPager.PageMargin = (int)Resources.GetDimension(Resource.Dimension.padding_medium);

        // Registers this fragment so page changes reach OnPageSelected.
        headerViewPager.AddOnPageChangeListener(this);

        //Compensar los 8 dp de io del carrousel
        headerViewPager.SetClipToPadding(false);
        // With clipping off, 20 dp of left padding and 30 dp of right padding let neighbouring
        // cards show at the edges. The transformer below receives the same padding values.
        headerViewPager.SetPadding(DimensionHelper.DipToPx(Context, 20), 0, DimensionHelper.DipToPx(Context, 30), 0);
        // This -10 dp margin replaces the padding_medium value set above and stays in effect, so
        // adjacent cards overlap slightly.
        headerViewPager.PageMargin = DimensionHelper.DipToPx(Context, -10);
        var transformer = new CarrouselPageTransformer(headerViewPager.PaddingLeft, headerViewPager.PaddingRight);
        headerViewPager.SetPageTransformer(true, transformer);
    }

    protected void SetSelectedIndex(int accountSelectedIndex)
    {
        // Storing the index before moving the pager means the resulting OnPageSelected sees the
        // same index and skips OnBindablePagerPageSelected, so a programmatic selection does not
        // fire the subclass hook.
        pagerSelectedIndex = accountSelectedIndex;
        if (headerViewPager != null)
        {
            headerViewPager.SetCurrentItem(accountSelectedIndex, false);
        }

        HideOrShowButtonsCarrousel();
    }

    public override void OnResume()
    {
        base.OnResume();

        // Click handlers are attached here and removed in OnPause, so each resume adds them once.
        if (btForward != null && btPrevious != null)
        {
            btForward.Click += BtForward_Click;
            btPrevious.Click += BtPrevious_Click;
        }
        HideOrShowButtonsCarrousel();
    }

    public override void OnPause()
    {
        base.OnPause();

        if (btForward != null && btPrevious != null)
        {
            btForward.Click -= BtForward_Click;
            btPrevious.Click -= BtPrevious_Click;
        }
    }

    public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
    {

    }

    public void OnPageScrollStateChanged(int state)
    {

    }

    public void OnPageSelected(int position)
    {
        // Only a change from the stored index is handled. For example, with 1 stored, selecting
        // page 2 runs the update, while reporting page 1 again does nothing.
        if(pagerSelectedIndex != position)
        {
            HideOrShowButtonsCarrousel();

            pagerSelectedIndex = position;

            OnBindablePagerPageSelected(position);
        }        
    }

    protected void OnBeforeFetchingMovimientos()
    {
        loadingMovimientosView.Visibility = ViewStates.Visible;
    }

    protected void OnAfterFetchingMovimientos()
    {
        loadingMovimientosView.Visibility = ViewStates.Gone;
    }

    private void BtForward_Click(object? sender, EventArgs e)
    {
        // Advances only when not on the last page; true animates the scroll.
        if (headerViewPager.CurrentItem != headerViewPager.Adapter.Count - 1)
        {
            headerViewPager.SetCurrentItem(headerViewPager.CurrentItem + 1, true);
        }
    }

    private void BtPrevious_Click(object? sender, EventArgs e)
    {
        // Steps back only when not on the first page.
        if (headerViewPager.CurrentItem != 0)
        {
            headerViewPager.SetCurrentItem(headerViewPager.CurrentItem - 1, true);
        }
    }

    public void HideOrShowButtonsCarrousel()
    {

        // Returns early until an adapter is set, for example on a resume before
        // SetUpBindableViewPager has run.
        if (headerViewPager == null || headerViewPager.Adapter == null)
        {
            return;
        }

        // With three pages, page 0 hides previous, page 2 hides forward, and page 1 shows both. A
        // single page hides both buttons.
        if (headerViewPager.Adapter.Count == 1)
        {
            btPrevious.Visibility = ViewStates.Gone;
            btForward.Visibility = ViewStates.Gone;
        }
        else if (headerViewPager.CurrentItem == 0)
        {
            btPrevious.Visibility = ViewStates.Gone;
            btForward.Visibility = ViewStates.Visible;
        }
        else if (headerViewPager.Adapter.Count - 1 == headerViewPager.CurrentItem)
        {
            btPrevious.Visibility = ViewStates.Visible;
            btForward.Visibility = ViewStates.Gone;
        }
        else
        {
            btPrevious.Visibility = ViewStates.Visible;
            btForward.Visibility = ViewStates.Visible;
        }
    }
}

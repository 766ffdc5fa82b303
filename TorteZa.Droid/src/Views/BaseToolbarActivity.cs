/*
 * A generic toolbar activity base that ties the action bar, orientation handling and keyboard
 * closing to an MvvmCross view model. Phones are locked to portrait. On tablets, the main
 * container gets wider side padding in landscape than in portrait, applied both on configuration
 * changes and on every resume. Setting a layout by resource id wires toolbar_superior as the
 * action bar and tints the progressBarHolder spinner. The toolbar home button is routed to back
 * navigation, and pausing closes the keyboard.
 */
using System;
using Android;
using Android.OS;
using Android.Views;
using Android.Graphics;
using Android.Provider;
using Android.Content;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels;
using Android.Content.PM;
using AndroidX.Core.Content;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;

namespace TorteZa.Droid.Views;

public abstract class BaseToolbarActivity<TViewModel> : BaseActivity, IKeyboardHandler
where TViewModel : IBaseViewModel
{
    protected Toolbar mToolbar;
    protected CustomTextView mToolbarTitle;
    public new TViewModel ViewModel
    {
        get => (TViewModel)base.ViewModel;
        set => base.ViewModel = value;
    }
    /// <summary>
    /// A color resource id. A value of 0 makes CustomizeProgressBar use Resource.Color.primary, so
    /// subclasses set it before calling SetContentView.
    /// </summary>
    protected int progressBarResourceColor;

    protected override void OnCreate(Bundle bundle)
    {
        // The portrait lock is requested before base.OnCreate runs.
        if (IsTablet == false)
        {
            RequestedOrientation = ScreenOrientation.Portrait;
        }

        base.OnCreate(bundle);
    }

    public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
    {
        // Other orientation values change no padding here.
        if (newConfig.Orientation == Android.Content.Res.Orientation.Landscape)
        {
            OnLandscape();
        }
        else if (newConfig.Orientation == Android.Content.Res.Orientation.Portrait)
        {
            OnPortrait();
        }

        base.OnConfigurationChanged(newConfig);
    }

    protected virtual void OnLandscape()
    {
        // Landscape uses 120 dp on each side, versus 24 dp in portrait, with no vertical padding
        // in either case.
        ChangePaddingRootView(120, 0);
    }
    protected virtual void OnPortrait()
    {
        ChangePaddingRootView(24, 0);
    }

    protected virtual View GetMainContainerView() 
    {
        return FindViewById<View>(Resource.Id.main_container);
    }

    private void ChangePaddingRootView(int sidePaddingDp, int verticalPaddingDp)
    {
        // Phones keep their layout padding; only tablets are adjusted.
        if (IsTablet == false)
        {
            return;
        }

        var sidePaddingPixel = DimensionHelper.DipToPx(this, sidePaddingDp);
        var verticalPaddingPixel = DimensionHelper.DipToPx(this, verticalPaddingDp);
        var mainContainer = GetMainContainerView();

        if (mainContainer != null)
            mainContainer.SetPadding(sidePaddingPixel, verticalPaddingPixel, sidePaddingPixel, verticalPaddingPixel);

        // Clipping is turned off so list or scroll content draws into the padding while scrolling
        // instead of being cut at its edge. FillViewport off lets ScrollView content keep its own
        // height.
        if (mainContainer is AbsListView)
        {
            ((AbsListView)mainContainer).SetClipToPadding(false);
        }
        else if (mainContainer is ScrollView)
        {
            ((ScrollView)mainContainer).SetClipToPadding(false);
            ((ScrollView)mainContainer).FillViewport = false;
        }
    }

    protected bool IsLandscape()
    {
        return LayoutHelper.IsLandscape(this);
    }

    protected override void OnResume()
    {
        base.OnResume();

        // OnConfigurationChanged runs only when the activity handles the change itself. Otherwise
        // the recreated activity reaches this point first, so the padding is applied here as well.
        if (IsTablet)
        {
            if (IsLandscape() == true)
            {
                OnLandscape();
            }
            else
            {
                OnPortrait();
            }
        }
    }

    protected override void OnPause()
    {
        base.OnPause();
        CloseSoftKeyboard();
    }

    public override void SetContentView(int layoutResId)
    {
        base.SetContentView(layoutResId);

        try
        {
            // Toolbar setup needs the inflated layout, so it runs after base.SetContentView.
            SetUpToolBar();
            CustomizeProgressBar();
        }
        catch (Exception ex) 
        {
            var errorException = ex.Message;
        }
    }

   

    protected void SetUpToolBar()
    {
        mToolbar = FindViewById<Toolbar>(Resource.Id.toolbar_superior);
        mToolbarTitle = FindViewById<CustomTextView>(Resource.Id.tv_toolbar_title);

        if (mToolbar != null)
        {
            SetSupportActionBar(mToolbar);
            // The action bar's own title is hidden; the layout's tv_toolbar_title view is kept in
            // mToolbarTitle instead.
            SupportActionBar.SetDisplayShowTitleEnabled(false);
        }
    }

    protected void CustomizeProgressBar()
    {
        try
        {
            var progressBar = FindViewById<ProgressBar>(Resource.Id.progressBarHolder);

            if (progressBar != null)
            {
                var progressColor = progressBarResourceColor == 0 ? Resource.Color.primary : progressBarResourceColor;
                var colorValue = Resources.GetColor(progressColor);
                // SrcIn replaces the spinner's colors with the chosen color while keeping its
                // shape.
                progressBar.IndeterminateDrawable.SetColorFilter(colorValue, PorterDuff.Mode.SrcIn);
            }
        }
        catch (Exception e)
        {

        }



    }

    public override bool OnOptionsItemSelected(IMenuItem item)
    {
        // Atender a los botones de ir a atrás.
        if (item.ItemId == Android.Resource.Id.Home)
        {
            // Android.Resource.Id.Home is the toolbar's up button. It is consumed here and handled
            // as a back press.
            OnBackPressed();
            return true;
        }
        return base.OnOptionsItemSelected(item);
    }

    #region Keyboard handler

    public void CloseSoftKeyboard(bool clearfocus = true)
    {
        try
        {
            var inputMethodManager = (Android.Views.InputMethods.InputMethodManager)GetSystemService(Android.Content.Context.InputMethodService);
            if (CurrentFocus != null)
            {
                // The focused view's window token identifies which window's keyboard to hide. When
                // clearfocus is true, that view also loses focus.
                inputMethodManager.HideSoftInputFromWindow(CurrentFocus.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.NotAlways);
                if (clearfocus)
                    CurrentFocus.ClearFocus();
            }
            else
            {
                // With no focused view, the decor view's token for the same window is used
                // instead.
                if (Window != null && Window.DecorView != null)
                    inputMethodManager.HideSoftInputFromWindow(Window.DecorView.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.NotAlways);
            }
        }
        catch (Exception ex)
        {
            var err = ex.Message;
        }
    }

    #endregion
}

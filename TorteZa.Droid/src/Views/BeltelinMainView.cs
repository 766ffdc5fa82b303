/*
 * Portrait single-task activity that hosts fragments in content_frame and the menu fragment in a
 * right-side drawer, and owns the toolbar. Fragments drive the toolbar through
 * ChangeToolbarTitleOnFragmentShowed and SetMenuVisibility. An empty title shows the logo over a
 * transparent toolbar with the content pulled up beneath it, while a non-empty title shows the
 * text on a colored toolbar. Back presses go, in order, to an open drawer, to a fragment that
 * wants confirmation, to a logout dialog on the home summary, and only then to default handling.
 * Permission results raised from the core are routed to the current fragment.
 */
using Android.App;
using Android.Content;
using AndroidX.AppCompat.App;
using AndroidX.ViewPager.Widget;
using AndroidX.ViewPager2.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Plugin.Color;
using TorteZa.Droid.Views.Main.BelteLin.Adapters;
using Android.Views;
using System;
using Android.OS;
using AndroidX.Fragment.App;
using Google.Android.Material.Tabs;
using System.Threading.Tasks;
using Android.Content.PM;
using AndroidX.Core.App;
using Android.Widget;
using MvvmCross.Plugin.Messenger;
using AndroidX.DrawerLayout.Widget;
using Android.Runtime;
using Android.Graphics;
using TorteZa.Core;

namespace TorteZa.Droid.Views
{    
    [Activity(Theme = "@style/AppTheme.Beltelin", ScreenOrientation = ScreenOrientation.Portrait, LaunchMode =Android.Content.PM.LaunchMode.SingleTask)]
    public class BeltelinMainView : BaseDrawerActivity<BeltelinMainViewModel>, MenuView.IMenuViewHandler, IMainViewFragmentHandler
    {
        private CustomTextView tvToolBarTitle, tvMenu;
        private LinearLayout llToolBarTitle;
        private ImageView tvToolBarLogo;
        private CustomImageView btToolBarAtras, btToolBarMenu;

        private MvxSubscriptionToken tokenDismissMenuLateral;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.beltelin_main_view);
            OverridePendingTransition(Resource.Animation.in_animation_nuevo, Resource.Animation.out_animation_nuevo);

            // With no user set it navigates to app start, but the rest of OnCreate still runs, so
            // the view fields are assigned.
            if (Core.App.Usuario == null)
            {
                MainApplication.NavigateToAppStart(this);

            }

            tvToolBarTitle = FindViewById<CustomTextView>(Resource.Id.tv_toolbar_title);
            tvToolBarLogo = FindViewById<ImageView>(Resource.Id.tv_toolbar_logo);
            llToolBarTitle = FindViewById<LinearLayout>(Resource.Id.ll_toolbar_title);
            tvMenu = FindViewById<CustomTextView>(Resource.Id.tv_menu);
            btToolBarAtras = FindViewById<CustomImageView>(Resource.Id.bt_toolbar_atras);
            btToolBarMenu = FindViewById<CustomImageView>(Resource.Id.bt_toolbar_menu);


            var messenger = Mvx.IoCProvider.Resolve<IMvxMessenger>();
            // It subscribes only when the messenger has no subscriber for
            // DismissBeltelinMenuDrawer. The token stays in a field so the subscription remains
            // referenced.
            if (!messenger.HasSubscriptionsFor<DismissBeltelinMenuDrawer>())
            {
                tokenDismissMenuLateral = Mvx.IoCProvider.Resolve<IMvxMessenger>().Subscribe<DismissBeltelinMenuDrawer>(DismissMenuLateral);
            }

        }

        private void DismissMenuLateral(DismissBeltelinMenuDrawer message)
        {
            // This closes the right-hand drawer whenever a DismissBeltelinMenuDrawer message
            // arrives.
            CloseDrawer();
        }

        protected override void OnPause()
        {
            // Toolbar handlers are attached only between OnResume and OnPause, so they are never
            // attached twice.
            btToolBarAtras.Click -= btToolBarAtras_Click;
            btToolBarMenu.Click -= btToolBarMenu_Click;

            base.OnPause();
        }

        protected override void OnResume()
        {
            base.OnResume();

            btToolBarAtras.Click += btToolBarAtras_Click;
            btToolBarMenu.Click += btToolBarMenu_Click;

            // An empty content frame means nothing has been shown yet, so the home summary and the
            // menu are presented.
            if (GetCurrentFragment() == null)
            {
                ViewModel.ShowHomeResumen();
                ViewModel.ShowMenu();
            }

        }

        public override void OnBackPressed()
        {
            // The checks run in this order: when the drawer is open, the press only closes it and
            // nothing else happens.
            if (mDrawerLayout != null && mDrawerLayout.IsDrawerOpen((int)GravityFlags.Right))
            {
                mDrawerLayout.CloseDrawers();
            }
            else if (LastFragmentNeedsConfirmation())
            {
                ((IBaseViewModel)((BaseFragment)GetCurrentFragment()).ViewModel).OnBackNavigation();
            }

            else if(GetCurrentFragment()?.GetType() == typeof(BeltelinHomeResumenView))
            {
                // The logout dialog is started on a background task and not awaited. The back
                // press returns at once and never leaves the home screen by itself.
                Task.Run(async () =>
                {
                    await ViewModel.ShowBackButtonLogoutDialog();
                });
            }
            else
            {
                base.OnBackPressed();
            }
        }

        private bool LastFragmentNeedsConfirmation()
        {
            try
            {
                // If the frame is empty, the cast yields null and the call throws. A fragment that
                // is not a BaseFragment throws on the cast. Both cases are caught and mean no
                // confirmation is needed.
                return ((BaseFragment)GetCurrentFragment()).IsConfirmationView();
            }
            catch (Exception e)
            {
                var message = e.Message;
                return false;
            }
        }

        private AndroidX.Fragment.App.Fragment GetCurrentFragment()
        {
            // Only the fragment currently in content_frame counts; the menu fragment in
            // menu_container is never returned here.
            return SupportFragmentManager.FindFragmentById(Resource.Id.content_frame);
        }

        private Type GetCurrentFragmentType()
        {
            var currentFragment = GetCurrentFragment();
            if (currentFragment == null) return null;
            return currentFragment.GetType();
        }

        /// <summary>
        /// The drawer sits at the right edge, so opening and closing both use GravityFlags.Right. A
        /// null mDrawerLayout turns both into no-ops.
        /// </summary>
        public override void OpenDrawer()
        {
            if (mDrawerLayout != null)
            {
                mDrawerLayout.OpenDrawer((int)GravityFlags.Right);
            }
        }

        public override void CloseDrawer()
        {
            if (mDrawerLayout != null)
            {
                mDrawerLayout.CloseDrawer((int)GravityFlags.Right);
            }
        }

        public void CloseDrawerLayoutOnItemSelected()
        {
            CloseDrawer();
        }

        protected override void OnDrawerMenuFragmentOpened()
        {
            // This hides the soft keyboard whenever the drawer menu opens.
            CloseSoftKeyboard(true);
        }

        public void ChangeToolbarTitleOnFragmentShowed(string fragmentTitle)
        {
            // Returns without changes if the title container or the logo was not found in the
            // layout.
            if (llToolBarTitle == null || tvToolBarLogo == null)
                return;


            if (string.IsNullOrEmpty(fragmentTitle))
                HideToolbarTitle();
            else
                ShowToolbarTitle(fragmentTitle);

            if (tvMenu != null)
            {
                // The menu label is re-localized on every title change.
                tvMenu.Text = ViewModel.GetLocalizedText("Menu");
            }
        }

        private void HideToolbarTitle()
        {
            tvToolBarLogo.Visibility = ViewStates.Visible;
            tvToolBarTitle.Visibility = ViewStates.Gone;
            if (llToolBarTitle != null)
            {
                llToolBarTitle.Visibility = ViewStates.Gone;
            }

            // Logo mode pairs a transparent toolbar with content moved up behind it.
            SetTransparentToolbar(true);
        }

        public void ShowToolbarTitle(string fragmentTitle)
        {
            SetTransparentToolbar(false);

            tvToolBarLogo.Visibility = ViewStates.Gone;
            tvToolBarTitle.Text = fragmentTitle;
            tvToolBarTitle.Visibility = ViewStates.Visible;
            if (llToolBarTitle != null)
            {
                llToolBarTitle.Visibility = ViewStates.Visible;
            }
        }

        public void SetToolbarColor(Android.Graphics.Color color)
        {
            mToolbar?.SetBackgroundColor(color);
        }

        public void SetMenuVisibility(ViewStates visibility)
        {
            if (tvMenu != null)
            {
                tvMenu.Visibility = visibility;
            }

            if (btToolBarMenu != null)
            {
                btToolBarMenu.Visibility = visibility;
            }

            // Hiding the menu also locks the drawer closed so it cannot be swiped open; showing
            // the menu unlocks it.
            if (visibility == ViewStates.Visible)
            {
                mDrawerLayout.SetDrawerLockMode(DrawerLayout.LockModeUnlocked);
            }
            else
            {
                mDrawerLayout.SetDrawerLockMode(DrawerLayout.LockModeLockedClosed);
            }
        }
        private void SetTransparentToolbar(bool transparent)
        {
            if (transparent)
            {
                SetToolbarColor(Android.Graphics.Color.Transparent);
                // The transparent toolbar pulls the content up under it. The colored toolbar puts
                // the content back below with the vertical margin.
                ToggleFragmentMargin(belowToolbar: true);
            }
            else
            {
                SetToolbarColor(Resources.GetColor(Resource.Color.color_primary_variant_10));
                ToggleFragmentMargin(belowToolbar: false);
            }
        }

        public void ToggleFragmentMargin(bool belowToolbar)
        {
            // Example: if the toolbar height dimension is 56 px, belowToolbar true sets TopMargin
            // to -56, which shifts content_frame up behind the toolbar. False sets it to
            // activity_vertical_margin.
            var toolbarHeight = Resources.GetDimensionPixelSize(Resource.Dimension.beltelin_toolbar_heigth);
            var fragmentLayoutParams = FindViewById(Resource.Id.content_frame).LayoutParameters as ViewGroup.MarginLayoutParams;
            // Nothing changes when the frame's parent does not give it margin layout parameters.
            if (fragmentLayoutParams != null)
            {
                if (belowToolbar)
                {
                    fragmentLayoutParams.TopMargin = -(toolbarHeight);
                }
                else
                {
                    fragmentLayoutParams.TopMargin = Resources.GetDimensionPixelSize(Resource.Dimension.activity_vertical_margin);
                }
            }
        }

        public async override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // Recibimos el resultado de petición de permiso lanzada dentro del core
            if (requestCode == PermissionsService.WriteLocationId || requestCode == PermissionsService.CameraId)
            {
                // This runs only for the write-location and camera request codes, and only the
                // first grant result is checked.
                if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
                {
                    var activeFragment = GetCurrentFragment();
                    if (activeFragment != null)
                    {
                        // The cast assumes the content fragment is a BaseFragment. Document views
                        // get the awaited write-permission callback, and share views get the
                        // synchronous one.
                        var baseFragment = (BaseFragment)activeFragment;
                        if (baseFragment.IsDocumentView())
                        {
                            await ((IDocumentViewModel)baseFragment.ViewModel).OnWritePermissionGranted();
                        }
                        else if (baseFragment is IShareView)
                        {
                            ((IShareView)baseFragment).OnNecessaryPermissionsGranted();
                        }
                    }
                }
            }
        }

        private void ShowToast(string message)
        {
            // Exceptions from showing the toast are swallowed, so a failed message never reaches
            // the caller.
            try
            {
                Android.Widget.Toast.MakeText(this, message, ToastLength.Short).Show();
            }
            catch (Exception)
            {
            }
        }

        private void btToolBarAtras_Click(object sender, EventArgs e)
        {
            // Calls the base back handling directly, skipping the drawer, confirmation and logout
            // checks in OnBackPressed.
            base.OnBackPressed();
        }
        private void btToolBarMenu_Click(object sender, EventArgs e)
        {
            ViewModel.ShowMenu();
        }
    }
}

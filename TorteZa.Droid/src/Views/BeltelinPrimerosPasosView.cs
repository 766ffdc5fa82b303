/*
 * Portrait single-task activity that walks the user through first-step slides in a pager with
 * swiping disabled and a circle page indicator. The pager adapter is built from the view model's
 * Slides only once: in OnResume if the slides are already loaded, or when Slides changes later.
 * While an adapter is set, further Slides changes are ignored. Back presses go to the view model's
 * AtrasCommand instead of closing the activity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Plugin.Messenger;
using System.Collections.Generic;
using System.Linq;
using MvvmCross;
using TorteZa.Droid.Views.Main.BelteLin.Adapters;

namespace TorteZa.Droid.Views
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait, LaunchMode =Android.Content.PM.LaunchMode.SingleTask)]
    public class BeltelinPrimerosPasosView : BaseActivity<BeltelinPrimerosPasosViewModel>
    {
        private CustomViewPager vpPasos;
        private CirclePageIndicator viewpagerIndicator;

        protected PrimerosPasosPageAdapter adapterPasos;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.beltelin_primeros_pasos_view);
            OverridePendingTransition(Resource.Animation.in_animation_nuevo, Resource.Animation.out_animation_nuevo);

            // On API 23 and above, the light status bar flag switches the status bar icons to dark
            // for use on the color_text_secondary background set below.
            if ((int)Android.OS.Build.VERSION.SdkInt >= 23)
            {
                var flags = (Android.Views.SystemUiFlags)Window.DecorView.SystemUiVisibility;
                flags |= Android.Views.SystemUiFlags.LightStatusBar;
                Window.DecorView.SystemUiVisibility = (Android.Views.StatusBarVisibility)flags;
                Window.SetStatusBarColor(Resources.GetColor(Resource.Color.color_text_secondary));
            }

            // Without a user it navigates to app start, yet it still finishes setting up the
            // views.
            if (Core.App.Usuario == null)
            {
                MainApplication.NavigateToAppStart(this);
            }

            vpPasos = FindViewById<CustomViewPager>(Resource.Id.vp_pasos);
            // Swiping is disabled on the custom pager, with no padding or page margin, so each
            // page fills the pager.
            vpPasos.SwipeEnabled = false;
            vpPasos.SetPadding(0, 0, 0, 0);
            vpPasos.SetClipToPadding(false);
            vpPasos.PageMargin = 0;

            viewpagerIndicator = FindViewById<CirclePageIndicator>(Resource.Id.viewpager_indicator);
            // 16 dp, converted to pixels, becomes the indicator's fixed spacing.
            viewpagerIndicator.FixedSpacing = DimensionHelper.DipToPx(this, 16);
        }

        protected override void OnPause()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.OnPause();
        }

        protected override void OnResume()
        {
            base.OnResume();

            // Subscribed only while resumed; it is removed in OnPause.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;

            // The null adapter check keeps a resume from rebuilding the pager and resetting the
            // current page.
            if (ViewModel.Slides != null && vpPasos.Adapter == null)
            {
                SetUpBindableViewPagerCoberturas(ViewModel.Slides.ToList());
            }
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.Slides))
            {
                if (ViewModel.Slides != null && vpPasos.Adapter == null)
                {
                    SetUpBindableViewPagerCoberturas(ViewModel.Slides.ToList());
                }
            }
        }

        protected void SetUpBindableViewPagerCoberturas(List<BeltelinPrimerosPasosSlideItemViewModel> Pasos)
        {
            // Pages are managed through SupportFragmentManager, and the indicator is bound to the
            // pager only after the adapter is in place.
            this.adapterPasos = new PrimerosPasosPageAdapter(Pasos, this.SupportFragmentManager);
            vpPasos.Adapter = adapterPasos;
            viewpagerIndicator.SetViewPager(vpPasos);
        }

        public override void OnBackPressed()
        {
            // Base handling is not called, so the activity stays open unless the command closes
            // it. The null-conditionals make this a no-op when the view model or command is
            // missing.
            ViewModel?.AtrasCommand?.Execute();
        }
    }
}

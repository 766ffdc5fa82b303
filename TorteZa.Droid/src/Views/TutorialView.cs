/*
 * Full-screen, portrait-only activity that pages through tutorial items with a ViewPager and a
 * circle indicator. It shows each page's title and message in text views outside the pager.
 * OnCreate hides the system bars, finds the views, tints the optional progress bar and binds
 * InitHelperProp to the view model's Items. Each non-null list from that binding builds a new
 * adapter. Page selection then fills the texts from ViewModel.Items at the selected index.
 */
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Google.Android.Material.TextView;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System.Collections.Generic;
using AndroidX.ViewPager.Widget;


namespace TorteZa.Droid.Views
{
    [Activity(ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class TutorialView : BaseToolbarActivity<TutorialViewModel>, ViewPager.IOnPageChangeListener
    {
        private ViewPager viewPager;
        private CirclePageIndicator pageIndicator;
        private CustomTextView mItemTitle;
        private CustomTextView mItemDescription;
        private ProgressBar progress;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Immersive keeps the status and navigation bars hidden while the user interacts,
            // until they swipe in from an edge.
            if ((int)Build.VERSION.SdkInt >= 19)
            {
                //for new api versions.
                Window.DecorView.SystemUiVisibility = (StatusBarVisibility)(SystemUiFlags.LayoutStable | SystemUiFlags.LayoutFullscreen | SystemUiFlags.Fullscreen | SystemUiFlags.HideNavigation | SystemUiFlags.Immersive);
            }
            else
            {
                //for older api versions.
                Window.AddFlags(WindowManagerFlags.Fullscreen);
            }

            SetContentView(Resource.Layout.TutorialView);

            viewPager = FindViewById<ViewPager>(Resource.Id.viewPagerTutorial);
            viewPager.AddOnPageChangeListener(this);

            pageIndicator = FindViewById<CirclePageIndicator>(Resource.Id.indicator);

            mItemTitle = FindViewById<CustomTextView>(Resource.Id.tutorial_title);
            mItemDescription = FindViewById<CustomTextView>(Resource.Id.tutorial_description);

            progress = FindViewById<ProgressBar>(Resource.Id.progressbar);
            // The progress bar may be absent from the layout. SrcIn keeps the drawable's shape and
            // replaces its colour with the tint.
            if (progress != null)
            {
                var color = Resources.GetColor(Resource.Color.TalvotixRed1);
                progress.IndeterminateDrawable.SetColorFilter(color, PorterDuff.Mode.SrcIn);
            }

            var bindingSet = this.CreateBindingSet<TutorialView, TutorialViewModel>();
            // Binding to the activity property lets the list arrive after OnCreate, whenever Items
            // is set.
            bindingSet.Bind(this)
                .For(v => v.InitHelperProp)
                .To(vm => vm.Items);
            bindingSet.Apply();
        }

        private List<TutorialItemViewModel> _InitHelperProp;
        /// <summary>
        /// Binding target only. Each non-null value replaces the adapter and resets the texts to
        /// the first page, if there is one.
        /// </summary>
        public List<TutorialItemViewModel> InitHelperProp
        {
            get => _InitHelperProp;
            set
            {
                _InitHelperProp = value;
                // A null list leaves the previous adapter and texts in place.
                if (value != null)
                {
                    var tutorialAdapter = new TutorialItemsAdapter(SupportFragmentManager, value);
                    viewPager.Adapter = tutorialAdapter;
                    // The indicator is attached only after the adapter is set on the pager.
                    pageIndicator.SetViewPager(viewPager);
                    //Init textViews
                    if (value.Count > 0)
                        OnPageSelected(0);
                }
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        protected override void OnPause()
        {
            base.OnPause();
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        /// <summary>
        /// Empty because IOnPageChangeListener requires it, and only page selection is used.
        /// </summary>
        public void OnPageScrollStateChanged(int state)
        {

        }

        public void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels)
        {
            
        }

        public void OnPageSelected(int position)
        {
            // The position indexes ViewModel.Items directly. For example, selecting the third page
            // shows the Title and Message of Items[2].
            var itemSelected = ViewModel.Items[position];
            mItemTitle.Text = itemSelected.Title;
            mItemDescription.Text = itemSelected.Message;
        }
    }
}

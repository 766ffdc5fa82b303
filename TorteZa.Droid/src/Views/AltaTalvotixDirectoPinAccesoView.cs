/*
 * Android fragment for an onboarding step with a single PIN field. OnCreateView caches the PIN
 * field, the host activity's toolbar and the close icon inside this layout's PIN toolbar
 * container. OnResume hides the activity toolbar, subscribes to view-model changes and wires the
 * close icon, and OnPause removes both subscriptions and shows the toolbar again. While the
 * fragment is resumed, the PinVisible flag switches the PIN between masked numeric input and
 * forced visibility.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using AppCompatActivity = AndroidX.AppCompat.App.AppCompatActivity;
namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AltaTalvotixDirectoPinAccesoView")]
    public class AltaTalvotixDirectoPinAccesoView : BaseFragment<AltaTalvotixDirectoPinAccesoViewModel>
    {
        
        /// <summary>
        /// The only input field, read in ViewModel_PropertyChanged.
        /// </summary>
        private CustomViews.CustomEditText etPIN;
        private ImageView ivClose;
        private ImageView ivNavigationBack;
        View view;
        View toolbarContainer;
        private AndroidX.AppCompat.Widget.Toolbar toolbar;
        

        protected override int FragmentId => Resource.Layout.AltaTalvotixDirectoPinAcceso;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            etPIN = view.FindViewById<CustomViews.CustomEditText>(Resource.Id.editTextClavePin);
            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            // This layout uses its own toolbar container id, and the close icon is searched for
            // inside that container.
            toolbarContainer = view.FindViewById<View>(Resource.Id.toolbar_container_iberalta_direco_pin);
            ivClose = toolbarContainer.FindViewById<ImageView>(Resource.Id.imageView_toolbar_secondary_close);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            
            // The activity toolbar is hidden while this screen is resumed and set visible again in
            // OnPause.
            toolbar.Visibility = ViewStates.Gone;
            // Removed in OnPause, so a repeated resume does not stack handlers.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            ivClose.Click += IvClose_Click;
            ivClose.Visibility = ViewStates.Visible;
            
        }

        public override void OnPause()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            ivClose.Click -= IvClose_Click;
            ivClose.Visibility = ViewStates.Visible;
            toolbar.Visibility = ViewStates.Visible;
            
            base.OnPause();
        }

        /// <summary>
        /// Only PinVisible is handled, and any other property change is ignored.
        /// </summary>
        void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.PinVisible))
            {

                // Hiding applies a numeric password InputType; showing only sets
                // ForcePasswordVisible and keeps the current InputType.
                if (!ViewModel.PinVisible)
                {
                    etPIN.InputType = InputTypes.ClassNumber | InputTypes.NumberVariationPassword;

                }
                else
                    etPIN.ForcePasswordVisible = true;
                
                // In both cases the caret is moved to the end of the PIN and the typeface
                // reapplied, because a password InputType makes Android use a monospace font.
                etPIN.SetSelection(etPIN.Text.Length);
                etPIN.SetTypeface(Typefaces.Get(this.Context, "fonts/Talvotix-Regular"), TypefaceStyle.Normal);
            }
            
        }

        /// <summary>
        /// Awaiting sends any exception from the view model's navigation back through this
        /// handler's synchronization context.
        /// </summary>
        private async void IvClose_Click(object sender, EventArgs e)
        {
            await ViewModel.OnBackNavigation();
        }
    }
}

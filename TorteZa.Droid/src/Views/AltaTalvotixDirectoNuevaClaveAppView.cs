/*
 * Android fragment for an onboarding step where the user types a numeric access key twice.
 * OnCreateView caches the host activity's toolbar, the two key fields and the close icon in the
 * fragment's own toolbar container. OnResume hides the activity toolbar, shows the close icon and
 * attaches the handlers, and OnPause detaches the same handlers and restores the toolbar, so the
 * handlers are live only while the fragment is resumed. The text handlers compare the two fields
 * and give the second one an error background when they differ. The view-model handler switches
 * each field between masked numeric input and forced visibility.
 */
using System;
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Service.Quickaccesswallet;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using AppCompatActivity = AndroidX.AppCompat.App.AppCompatActivity;
namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AltaTalvotixDirectoNuevaClaveAppView")]
    public class AltaTalvotixDirectoNuevaClaveAppView : BaseFragment<AltaTalvotixDirectoNuevaClaveAppViewModel>
    {
        View view;
        View toolbarContainer;
        private ImageView ivClose;
        private ImageView ivNavigationBack;
        private CustomViews.CustomEditText etPassword;
        private CustomViews.CustomEditText etPasswordRepetir;
        private AndroidX.AppCompat.Widget.Toolbar toolbar;

        /// <summary>
        /// Layout resource handed to the base fragment for this screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.AltaTalvotixDirectoNuevaClave;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The base call returns the view built from FragmentId, and every lookup below
            // searches that view except the toolbar, which lives in the activity.
            view = base.OnCreateView(inflater, container, savedInstanceState);

            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            etPassword = view.FindViewById<CustomViews.CustomEditText>(Resource.Id.editTextClaveAcesso);
            etPasswordRepetir = view.FindViewById<CustomViews.CustomEditText>(Resource.Id.editTextClaveAcesso2);
            toolbarContainer = view.FindViewById<View>(Resource.Id.toolbar_container_iberalta_direco);
            // Searching inside toolbarContainer picks the close icon of this layout's own toolbar
            // container rather than any other view with the same id.
            ivClose = toolbarContainer.FindViewById<ImageView>(Resource.Id.imageView_toolbar_secondary_close);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Made visible again in OnPause, so the activity toolbar is hidden only while this
            // fragment is resumed.
            toolbar.Visibility = ViewStates.Gone;
            
            // Each += here has a matching -= in OnPause; without that, every resume would add
            // another subscription and each handler would fire several times per event.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            
            etPasswordRepetir.TextChanged += EtPasswordRepetir_TextChanged;
            etPassword.TextChanged += EtPassword_TextChanged;
            ivClose.Click += IvClose_Click;
            
            ivClose.Visibility = ViewStates.Visible;
            
        }

        public override void OnPause()
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
           
            etPasswordRepetir.TextChanged -= EtPasswordRepetir_TextChanged;
            etPassword.TextChanged -= EtPassword_TextChanged;
            ivClose.Click -= IvClose_Click;
            ivClose.Visibility = ViewStates.Gone;
            toolbar.Visibility = ViewStates.Visible;
            
            base.OnPause();
        }
        
        /// <summary>
        /// Runs when the first field changes, and e.Text holds its new content. An empty
        /// confirmation field always keeps the normal background, so no error shows before the user
        /// starts typing it. Example: the first field becomes "1234" while the confirmation holds
        /// "123", which gives the error background; once the confirmation is also "1234", it gets
        /// the normal background.
        /// </summary>
        void EtPassword_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (etPasswordRepetir.Text.Length > 0)
            {
                if (e.Text.ToString() != etPasswordRepetir.Text)
                {
                    etPasswordRepetir.SetBackgroundResource(Resource.Drawable.small_normal_input_error_field_background);
                }
                else 
                {
                    etPasswordRepetir.SetBackgroundResource(Resource.Drawable.edit_text_smaller_background);
                }   
            } 
            else
            {
                etPasswordRepetir.SetBackgroundResource(Resource.Drawable.edit_text_smaller_background);
            }
        }
        
        /// <summary>
        /// Mirror of EtPassword_TextChanged, but here e.Text is the confirmation's new content,
        /// compared with etPassword. The background is always applied to etPasswordRepetir, never
        /// to etPassword. An empty first field resets the confirmation to normal whatever it holds.
        /// </summary>
        void EtPasswordRepetir_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (etPassword.Text.Length > 0)
            {
                if (e.Text.ToString() != etPassword.Text)
                {
                    etPasswordRepetir.SetBackgroundResource(Resource.Drawable.small_normal_input_error_field_background);
                }
                else
                {
                    etPasswordRepetir.SetBackgroundResource(Resource.Drawable.edit_text_smaller_background);
                }
            } 
            else 
            {
                etPasswordRepetir.SetBackgroundResource(Resource.Drawable.edit_text_smaller_background);
            }
        }

        /// <summary>
        /// Navigation is left entirely to the view model.
        /// </summary>
        private void IvClose_Click(object sender, EventArgs e)
        {
            ViewModel.OnBackNavigation();
        }
        
        
        /// <summary>
        /// Only the two visibility flags are handled; any other property name has no effect.
        /// </summary>
        void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.PasswordVisible))
            {
                // Hiding sets a numeric password InputType, which masks the digits; showing only
                // sets ForcePasswordVisible and leaves InputType as it was.
                if (!ViewModel.PasswordVisible)
                    etPassword.InputType = InputTypes.ClassNumber | InputTypes.NumberVariationPassword;
                else
                    etPassword.ForcePasswordVisible = true;

                
                // After either branch the caret goes to the end of the text and the custom
                // typeface is set again, because a password InputType on Android switches the
                // field to a monospace font.
                etPassword.SetSelection(etPassword.Text.Length);
                etPassword.SetTypeface(Typefaces.Get(this.Context, "fonts/Talvotix-Regular"), TypefaceStyle.Normal);
            }
            else if (e.PropertyName == nameof(ViewModel.PasswordRepetirVisible))
            {
                // Same handling as for the first field, driven by PasswordRepetirVisible.
                if (!ViewModel.PasswordRepetirVisible)
                    etPasswordRepetir.InputType = InputTypes.ClassNumber | InputTypes.NumberVariationPassword;
                else
                    etPasswordRepetir.ForcePasswordVisible = true;

                
                etPasswordRepetir.SetSelection(etPasswordRepetir.Text.Length);
                etPasswordRepetir.SetTypeface(Typefaces.Get(this.Context, "fonts/Talvotix-Regular"), TypefaceStyle.Normal);
            }
        }
    }
}

/*
 * Android fragment for an onboarding step where the user types a key and its confirmation as free
 * text. Its lifecycle matches the numeric key screen: OnCreateView caches the activity toolbar,
 * both fields and the close icon, OnResume hides the toolbar and attaches the handlers, and
 * OnPause detaches them and shows the toolbar again. While the fragment is resumed, typing in
 * either field checks again whether the two match and marks only the confirmation field. The
 * view-model flags switch each field between masked text input and forced visibility.
 */
using System;
using System.ComponentModel;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using AppCompatActivity = AndroidX.AppCompat.App.AppCompatActivity;
namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AltaTalvotixDirectoNuevaClaveFirmaView")]
    public class AltaTalvotixDirectoNuevaClaveFirmaView : BaseFragment<AltaTalvotixDirectoNuevaClaveFirmaViewModel>
    {
        View view;
        View toolbarContainer;
        private ImageView ivClose;
        private ImageView ivNavigationBack;
        private CustomViews.CustomEditText etPassword;
        private CustomViews.CustomEditText etPasswordRepetir;
        private AndroidX.AppCompat.Widget.Toolbar toolbar;

        /// <summary>
        /// Layout resource handed to the base fragment.
        /// </summary>
        protected override int FragmentId => Resource.Layout.AltaTalvotixDirectoNuevaClaveFirma;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Fields are looked up in the view the base call returns; the toolbar is looked up in
            // the host activity instead.
            view = base.OnCreateView(inflater, container, savedInstanceState);

            toolbar = Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            etPassword = view.FindViewById<CustomViews.CustomEditText>(Resource.Id.editTextClaveAcesso);
            etPasswordRepetir = view.FindViewById<CustomViews.CustomEditText>(Resource.Id.editTextClaveAcesso2);
            toolbarContainer = view.FindViewById<View>(Resource.Id.toolbar_container_iberalta_direco);
            // Scoping the search to toolbarContainer selects this layout's own close icon.
            ivClose = toolbarContainer.FindViewById<ImageView>(Resource.Id.imageView_toolbar_secondary_close);
            return view;
        }


        public override void OnResume()
        {
            base.OnResume();
            
            // Hidden only between OnResume and OnPause, which sets it visible again.
            toolbar.Visibility = ViewStates.Gone;
                
            // Subscriptions are paired one-to-one with the removals in OnPause, so a fragment that
            // resumes repeatedly keeps a single handler per event.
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
        /// e.Text is the first field's new text. The confirmation is flagged only when it is
        /// non-empty and differs. Example: the first field becomes "abc" while the confirmation
        /// holds "ab", which gives the error background; an empty confirmation always stays normal.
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
        /// e.Text is the confirmation's new text, compared with etPassword. An empty first field
        /// keeps the confirmation normal. In every branch only etPasswordRepetir changes
        /// background.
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
        /// The handler is async void because event handlers must return void. Awaiting
        /// OnBackNavigation sends any exception it throws back through this handler's
        /// synchronization context.
        /// </summary>
        private async void IvClose_Click(object sender, EventArgs e)
        {
            await ViewModel.OnBackNavigation();
        }
        
        
        /// <summary>
        /// Any property other than the two visibility flags is ignored.
        /// </summary>
        void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(ViewModel.PasswordVisible))
            {
                // Masking uses ClassText with TextVariationPassword, so letters are accepted as
                // well as digits; the visible branch only sets ForcePasswordVisible.
                if (!ViewModel.PasswordVisible)
                    etPassword.InputType = InputTypes.ClassText | InputTypes.TextVariationPassword;
                else
                    etPassword.ForcePasswordVisible = true;
                
                
                // The caret is moved to the end and the typeface reapplied after both branches,
                // since a password InputType makes Android use a monospace font.
                etPassword.SetSelection(etPassword.Text.Length);
                etPassword.SetTypeface(Typefaces.Get(this.Context, "fonts/Talvotix-Regular"), TypefaceStyle.Normal);
            }
            else if (e.PropertyName == nameof(ViewModel.PasswordRepetirVisible))
            {
                if (!ViewModel.PasswordRepetirVisible)
                    etPasswordRepetir.InputType = InputTypes.ClassText | InputTypes.TextVariationPassword;
                else
                    etPasswordRepetir.ForcePasswordVisible = true;
                
                
                etPasswordRepetir.SetSelection(etPasswordRepetir.Text.Length);
                etPasswordRepetir.SetTypeface(Typefaces.Get(this.Context, "fonts/Talvotix-Regular"), TypefaceStyle.Normal);
            }
        }
    }
}

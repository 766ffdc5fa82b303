/*
 * Closes the soft keyboard when the user presses Done in either of two password fields.
 * OnCreateView finds both fields in the inflated layout. OnResume attaches one shared
 * editor-action handler to both, and OnPause detaches it, so the handler only runs while the
 * fragment is in the foreground.
 */
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Android.Views.InputMethods;
using TorteZa.Droid.CustomViews;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.GestionDispositivosEliminarFirmaSMSView")]
    public class GestionDispositivosEliminarFirmaSMSView : BaseFragment<TorteZa.Core.ViewModels.GestionDispositivosEliminarViewModel>
    {
        private View view;
        /// <summary>
        /// Two password inputs, handled the same way by one shared handler.
        /// </summary>
        CustomEditText etPassword;
        CustomEditText etPasswordVisible;

        protected override int FragmentId => Resource.Layout.GestionDispositivosEliminarFirmaSMSView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);
            // Both lookups need OnCreateView to have run before OnResume touches these fields.
            etPassword = view.FindViewById<CustomEditText>(TorteZa.Droid.Resource.Id.et_password);
            etPasswordVisible = view.FindViewById<CustomEditText>(TorteZa.Droid.Resource.Id.et_password_visible);
            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // Attaching here and detaching in OnPause keeps one subscription per field, however
            // often the fragment resumes.
            etPassword.EditorAction += etPassword_EditorAction;
            etPasswordVisible.EditorAction += etPassword_EditorAction;
        }

        public override void OnPause()
        {
            // Removed before base.OnPause, so no editor action is handled after pausing starts.
            etPassword.EditorAction -= etPassword_EditorAction;
            etPasswordVisible.EditorAction -= etPassword_EditorAction;

            base.OnPause();
        }

        private void etPassword_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            // Marked unhandled, so the field still runs its default handling for the action,
            // including Done.
            e.Handled = false;
            if (e.ActionId == ImeAction.Done)
            {
                // Only the Done action closes the keyboard, and other actions fall through
                // untouched.
                CloseSoftKeyboard(true);
            }
        }
    }
}

/*
 * Closes the soft keyboard when Done is pressed in either of two password fields on this screen.
 * OnCreateView finds both fields in the fragment's layout, OnResume attaches one shared
 * editor-action handler to each, and OnPause removes it before the base class pauses. Because each
 * addition in OnResume is matched by a removal in OnPause, returning to the screen does not
 * register the handler twice on a field.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Shown in home_content of the activity hosting MainViewModel, with the transaction added to
    /// the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.home_content, true)]
    public class GestionDispositivosEliminarClaveFirmaView : BaseFragment<GestionDispositivosEliminarClaveFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.gestion_dispositivos_eliminar_clave_firma_view;

        View view;
        CustomEditText etPassword;
        CustomEditText etPasswordVisible;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            etPassword = view.FindViewById<CustomEditText>(Resource.Id.et_register_password);
            etPasswordVisible = view.FindViewById<CustomEditText>(Resource.Id.et_register_password_visible);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            etPassword.EditorAction += etPassword_EditorAction;
            etPasswordVisible.EditorAction += etPassword_EditorAction;
        }

        public override void OnPause()
        {
            // Removed before base.OnPause so no handler remains on either field while the fragment
            // is paused.
            etPassword.EditorAction -= etPassword_EditorAction;
            etPasswordVisible.EditorAction -= etPassword_EditorAction;

            base.OnPause();
        }

        private void etPassword_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            // Keeping Handled false leaves the field's default action handling in place; only the
            // Done action also closes the keyboard, and every other action is ignored here.
            e.Handled = false;
            if (e.ActionId == Android.Views.InputMethods.ImeAction.Done)
            {
                CloseSoftKeyboard(true);
            }
        }
    }
}

/*
 * Closes the soft keyboard when the user confirms input with Done in either of two password fields
 * on this screen. OnCreateView finds both fields in the fragment's own layout, OnResume attaches
 * one shared handler to both, and OnPause detaches it before calling the base class. Every
 * subscription made in OnResume is removed in OnPause, so resuming the screen repeatedly never
 * stacks duplicate handlers on the same field.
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
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.home_content, true)]
    public class GestionDispositivosAgregarDispositivoClaveFirmaView : BaseFragment<GestionDispositivosAgregarDispositivoClaveFirmaViewModel>
    {
        protected override int FragmentId => Resource.Layout.gestion_dispositivos_agregar_dispositivo_clave_firma_view;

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
            // The same handler serves both fields, so Done behaves the same whichever of the two
            // currently has focus.
            etPassword.EditorAction += etPassword_EditorAction;
            etPasswordVisible.EditorAction += etPassword_EditorAction;
        }

        public override void OnPause()
        {
            etPassword.EditorAction -= etPassword_EditorAction;
            etPasswordVisible.EditorAction -= etPassword_EditorAction;

            base.OnPause();
        }

        private void etPassword_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            // Leaving Handled false lets the editor's default action processing run as usual;
            // Next, Go and other actions pass through untouched, and only Done also closes the
            // keyboard.
            e.Handled = false;
            if (e.ActionId == Android.Views.InputMethods.ImeAction.Done)
            {
                CloseSoftKeyboard(true);
            }
        }
    }
}

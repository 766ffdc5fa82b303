/*
 * Closes the soft keyboard when Done is pressed in either of two password fields on this screen.
 * Both fields are looked up in the fragment's layout in OnCreateView, share a single editor-action
 * handler attached in OnResume, and lose it again in OnPause before the base class pauses.
 * Subscribing and unsubscribing in this matched pair means a screen resumed many times still has
 * exactly one handler per field.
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
    /// Displayed inside home_content of the activity hosting MainViewModel, with the fragment added
    /// to the back stack.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.home_content, true)]
    public class GestionDispositivosAgregarDispositivoFirmaSMSView : BaseFragment<GestionDispositivosAgregarDispositivoFirmaSMSViewModel>
    {
        protected override int FragmentId => Resource.Layout.gestion_dispositivos_agregar_dispositivo_firma_sms_view;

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
            // Attached here rather than in OnCreateView so that the removal in OnPause balances it
            // on every resume cycle.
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
            // Handled stays false so the field's normal action handling still runs after this
            // handler; any action other than Done changes nothing here.
            e.Handled = false;
            if (e.ActionId == Android.Views.InputMethods.ImeAction.Done)
            {
                CloseSoftKeyboard(true);
            }
        }
    }
}

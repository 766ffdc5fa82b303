/*
 * Shows a password entry screen in the main content frame with two edit texts, one for masked and
 * one for visible input. Both fields share one editor-action handler, attached in OnResume and
 * detached in OnPause. The handler closes the soft keyboard when the Done action fires from either
 * field.
 */
using Android;
using Android.App;
using Android.OS;
using Android.Runtime;
using Android.Telephony;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.ViewModels;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.GestionDispositivosAgregarConfirmarAntiguoClaveFirmaView")]
    public class GestionDispositivosAgregarConfirmarAntiguoClaveFirmaView : BaseFragment<GestionDispositivosAgregarConfirmarAntiguoClaveFirmaViewModel>
    {
        private View view;

        /// <summary>
        /// Both fields are wired to the same handler, so Done behaves the same whichever field has
        /// focus.
        /// </summary>
        private CustomEditText etPassword, etPasswordVisible;

        protected override int FragmentId => Resource.Layout.GestionDispositivosAgregarConfirmarAntiguoClaveFirmaView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            etPassword = view.FindViewById<CustomEditText>(Resource.Id.etPassword);
            etPasswordVisible = view.FindViewById<CustomEditText>(Resource.Id.etPasswordVisible);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();       
            // Attached after base.OnResume and removed in OnPause, so the fragment receives key
            // actions only while it is active.
            etPassword.EditorAction += etPassword_EditorAction;
            etPasswordVisible.EditorAction += etPassword_EditorAction;
        }

        public override void OnPause()
        {
            // Handlers are detached before base.OnPause, so neither field can call into this
            // fragment once it has started pausing.
            etPassword.EditorAction -= etPassword_EditorAction;
            etPasswordVisible.EditorAction -= etPassword_EditorAction;
            base.OnPause();
        }

        private void etPassword_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            // Leaving Handled false lets the editor still run its own default handling of the
            // action after this handler.
            e.Handled = false;

            // Only the Done action closes the keyboard; Next, Go and other actions pass through
            // untouched.
            if (e.ActionId == Android.Views.InputMethods.ImeAction.Done)
            {
                CloseSoftKeyboard(true);
            }
        }
    }
}

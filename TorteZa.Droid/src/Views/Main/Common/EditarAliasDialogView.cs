/*
 * Shows the EditarAliasDialogViewModel screen as a dialog that fills the window and closes through
 * the view model when the user lifts a finger on its layout, since tapping outside is set not to
 * cancel it. The touch handler is attached in OnResume and detached in OnPause, so it is live only
 * while the dialog is in the foreground and is never attached twice. A separate listener toggles
 * the activity window's Secure flag on focus changes on API levels above 30.
 */
using Android.App;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;
using TorteZa.Core;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System.Threading.Tasks;
using static Android.Views.View;
using static Android.Views.ViewTreeObserver;

namespace TorteZa.Droid.Views.Main.Common
{
    public class EditarAliasDialogView : BaseDialogFragment<EditarAliasDialogViewModel>
    {
        LinearLayout llDialog;
        Dialog dialog;

        protected override int FragmentId => Resource.Layout.editar_alias_dialog_fragment;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            llDialog = view.FindViewById<LinearLayout>(Resource.Id.ls_dialog);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Paired with the removal in OnPause; attaching here instead of in OnCreateView keeps
            // exactly one subscription per resume cycle.
            llDialog.Touch += llDialog_touch;
        }

        public override void OnPause()
        {
            base.OnPause();

            llDialog.Touch -= llDialog_touch;
        }

        private void llDialog_touch(object sender, TouchEventArgs e)
        {
            // Only the finger-up action dismisses, so the down and move events of the same gesture
            // do nothing.
            if (e.Event.Action == MotionEventActions.Up)
            {
                ViewModel.DismissCommand.Execute();
            }
        }


        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            dialog = base.OnCreateDialog(savedInstanceState);

            // Outside taps no longer cancel the dialog, leaving the layout touch handler as the
            // tap-to-dismiss path.
            dialog.SetCanceledOnTouchOutside(false);

            // API level exactly 34 gets the FondoVacioEditarAlias colour as window background;
            // every other level gets ColorTextWhite.
            ColorDrawable colorDrawEditarAlias = Build.VERSION.SdkInt == (BuildVersionCodes)34 ? new ColorDrawable(Resources.GetColor(Resource.Color.FondoVacioEditarAlias)) : new ColorDrawable(Resources.GetColor(Resource.Color.ColorTextWhite));

            dialog.Window.SetBackgroundDrawable(colorDrawEditarAlias);
            // Fill gravity stretches the dialog window over the screen, so the layout covers the
            // area a user would tap.
            dialog.Window.SetGravity(GravityFlags.Fill);

            return dialog;
        }
    }

    public class WindowFocusChangeListenerCustom : Java.Lang.Object, IOnWindowFocusChangeListener
    {
        private readonly Activity _activity;

        public WindowFocusChangeListenerCustom(Activity activity)
        {
            _activity = activity;
        }

        /// <summary>
        /// On API levels above 30, gaining focus clears the Secure flag and losing focus sets it,
        /// so the window is kept out of screenshots and recent-app previews only while unfocused;
        /// lower levels leave the flags alone. Being async void, callers do not wait for the 350 ms
        /// delay that follows.
        /// </summary>
        public async void OnWindowFocusChanged(bool hasFocus)
        {
            if ((int)Build.VERSION.SdkInt > 30)
            {
                if (hasFocus)
                {
                    _activity.Window?.ClearFlags(Android.Views.WindowManagerFlags.Secure);
                }
                else
                {
                    _activity.Window?.SetFlags(Android.Views.WindowManagerFlags.Secure, Android.Views.WindowManagerFlags.Secure);
                }
            }

            await Task.Delay(350);
        }
    }
}

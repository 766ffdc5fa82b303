/*
 * Each method builds a native dialog on the top activity and returns a TaskCompletionSource task.
 * A button or item handler completes that task. Results are set with TrySetResult, so only the
 * first handler to fire decides the outcome. ShowError is the exception: it shows a toast and
 * returns nothing.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.Widget;
using AndroidX.AppCompat.App;
using MvvmCross;
using MvvmCross.Platforms.Android;
using TorteZa.Core.Services;

namespace TorteZa.Droid.Services
{
    /// <summary>
    /// Native dialogs over the activity on top; each task completes with the button pressed.
    /// </summary>
    public class DialogService : IDialogService
    {
        /// <summary>
        /// Resolved on every access, so each dialog attaches to whichever activity is on top at
        /// that moment.
        /// </summary>
        private static Android.App.Activity CurrentActivity => Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity;

        public Task<string> ActionSheetAsync(string title, string cancel, string destructive, string[] buttons)
        {
            var result = new TaskCompletionSource<string>();
            // A destructive option is put first in the list; a null one adds nothing.
            var items = destructive == null ? buttons : new[] { destructive }.Concat(buttons).ToArray();
            var builder = new AlertDialog.Builder(CurrentActivity)
                .SetTitle(title)
                .SetItems(items, (s, e) => result.TrySetResult(items[e.Which]));
            // With a null cancel text, no cancel button is added.
            if (cancel != null)
                builder.SetNegativeButton(cancel, (s, e) => result.TrySetResult(cancel));
            builder.Show();
            return result.Task;
        }

        public void Alert(string message, string title = null, string okText = null)
        {
            // The task is not awaited, so this returns while the dialog is still open.
            AlertAsync(message, title, okText);
        }

        public Task AlertAsync(string message, string title = null, string okText = null)
        {
            var result = new TaskCompletionSource<bool>();
            new AlertDialog.Builder(CurrentActivity)
                .SetTitle(title)
                .SetMessage(message)
                .SetCancelable(false)
                .SetPositiveButton(okText ?? "OK", (s, e) => result.TrySetResult(true))
                .Show();
            return result.Task;
        }

        public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null)
        {
            var result = new TaskCompletionSource<bool>();
            new AlertDialog.Builder(CurrentActivity)
                .SetTitle(title)
                .SetMessage(message)
                .SetCancelable(false)
                .SetPositiveButton(okText ?? "OK", (s, e) => result.TrySetResult(true))
                .SetNegativeButton(cancelText ?? "Cancelar", (s, e) => result.TrySetResult(false))
                .Show();
            return result.Task;
        }

        /// <summary>
        /// Shown as a toast: a long one from 3.5 seconds on, a short one below.
        /// </summary>
        public void ShowError(string message, int timeoutMillis = 3000)
        {
            // Example: the default of 3000 gives a short toast, while 3500 or more gives a long
            // one; the exact duration is Android's.
            Toast.MakeText(CurrentActivity, message, timeoutMillis >= 3500 ? ToastLength.Long : ToastLength.Short).Show();
        }

        public Task<string> PromptAsync(string message, string title, string okText, string cancelText, string placeholder)
        {
            var result = new TaskCompletionSource<string>();
            var input = new EditText(CurrentActivity) { Hint = placeholder };
            new AlertDialog.Builder(CurrentActivity)
                .SetTitle(title)
                .SetMessage(message)
                .SetView(input)
                .SetCancelable(false)
                .SetPositiveButton(okText, (s, e) => result.TrySetResult(input.Text))
                .SetNegativeButton(cancelText, (s, e) => result.TrySetResult(null))
                .Show();
            return result.Task;
        }

        public Task<DateTime?> DatePickerAsync(DatePickerDialogConfig config)
        {
            var result = new TaskCompletionSource<DateTime?>();
            // With no selected date, the picker opens on today.
            var fecha = config.SelectedDate ?? DateTime.Today;
            // Android counts months from 0.
            var dialog = new Android.App.DatePickerDialog(CurrentActivity, (s, e) => result.TrySetResult(new DateTime(e.Year, e.MonthOfYear + 1, e.DayOfMonth)), fecha.Year, fecha.Month - 1, fecha.Day);
            if (config.MinimumDate.HasValue)
                dialog.DatePicker.MinDate = new DateTimeOffset(config.MinimumDate.Value).ToUnixTimeMilliseconds();
            if (config.MaximumDate.HasValue)
                dialog.DatePicker.MaxDate = new DateTimeOffset(config.MaximumDate.Value).ToUnixTimeMilliseconds();
            dialog.SetCancelable(config.IsCancellable);
            // Cancelling, by back or outside tap when config allows, completes the task with null
            // rather than a date.
            dialog.CancelEvent += (s, e) => result.TrySetResult(null);
            dialog.Show();
            return result.Task;
        }
    }
}

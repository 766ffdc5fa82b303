/*
 * Contract for user dialogs: action sheets, alerts in fire-and-forget and awaitable forms,
 * confirmations, text prompts and date pickers. Titles and button texts with a null default are
 * optional.
 */
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.Services
{
    public interface IDialogService
    {
        Task<string> ActionSheetAsync(string title, string cancel, string destructive, string[] buttons);
        void Alert(string message, string title = null, string okText = null);
        Task AlertAsync(string message, string title = null, string okText = null);
        Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null);
        /// <summary>
        /// The timeout is in milliseconds and defaults to 3000, which is three seconds.
        /// </summary>
        void ShowError(string message, int timeoutMillis = 3000);
        Task<string> PromptAsync(string message, string title, string okText, string cancelText, string placeholder);
        Task<DateTime?> DatePickerAsync(DatePickerDialogConfig config);
    }
}

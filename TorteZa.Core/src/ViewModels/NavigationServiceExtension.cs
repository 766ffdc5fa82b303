using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MvvmCross;
using TorteZa.Core.Services;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// The dialogs the screens open through the navigation service, shown by the platform's
    /// dialog service. A confirmation without a cancel text has its OK button only and answers
    /// true once it is acknowledged; every confirmation's answer is kept in
    /// ConfirmationDialogResultStore. Icons, button colours and text alignment are the platform
    /// dialog's own.
    /// </summary>
    public static class NavigationServiceExtension
    {
        private static IDialogService Dialogs => Mvx.IoCProvider.Resolve<IDialogService>();

        public static Task ShowAlertDialogAsync(this IMvxNavigationServiceCustom navigationService, string message, string title = null, string cancelText = null)
        {
            return Dialogs.AlertAsync(message, title, cancelText);
        }

        public static Task<bool> ShowConfirmationDialogAsync(this IMvxNavigationServiceCustom navigationService, string message, string title = null, string okText = null,
            string buttonCancelText = null, string imageSource = null, ConfirmationButtonStyle okButtonStyle = ConfirmationButtonStyle.Azul,
            ConfirmationButtonStyle cancelButtonStyle = ConfirmationButtonStyle.Blanco, bool cancelButtonIsVisible = false, bool doubleButton = false,
            bool mensajeIsVisible = false, bool showedByBottomSheet = false, TextMensajeAligment textMensajeAligment = TextMensajeAligment.Left)
        {
            return Confirm(message, title, okText, buttonCancelText);
        }

        public static Task<bool> ShowConfirmationCustomDialogAsync(this IMvxNavigationServiceCustom navigationService, string message, string title, string okText,
            string cancelText, bool isInformationDialog = false, bool blockTouchDismissal = false)
        {
            return Confirm(message, title, okText, cancelText);
        }

        public static Task ShowConfirmationDialogAsyncAlign(this IMvxNavigationServiceCustom navigationService, string message, string title, string okText,
            string imageSource = null, TextMensajeAligment textMensajeAligment = TextMensajeAligment.Left)
        {
            return Confirm(message, title, okText, null);
        }

        /// <summary>The option chosen, or the cancel text when the sheet is cancelled.</summary>
        public static Task<string> ShowActionSheetDialogAsync(this IMvxNavigationServiceCustom navigationService, string title, string cancel, IEnumerable<string> options,
            ConfirmationButtonStyle cancelButtonStyle = ConfirmationButtonStyle.Blanco)
        {
            return Dialogs.ActionSheetAsync(title, cancel, null, options.ToArray());
        }

        /// <summary>Ok with the text typed, or not Ok and no text when the prompt is cancelled.</summary>
        public static async Task<ConfirmationDialogViewModelReturnArgs> ShowCustomPromptDialogAsync(this IMvxNavigationServiceCustom navigationService, string message,
            string title, string okText, string cancelText, string placeholder)
        {
            var texto = await Dialogs.PromptAsync(message, title, okText, cancelText, placeholder);
            return new ConfirmationDialogViewModelReturnArgs { Ok = texto != null, TextoInput = texto };
        }

        private static async Task<bool> Confirm(string message, string title, string okText, string cancelText)
        {
            bool ok;
            if (string.IsNullOrEmpty(cancelText))
            {
                await Dialogs.AlertAsync(message, title, okText);
                ok = true;
            }
            else
            {
                ok = await Dialogs.ConfirmAsync(message, title, okText, cancelText);
            }
            ConfirmationDialogResultStore.UltimoResultadoDialogConfirmacion = new ConfirmationDialogViewModelReturnArgs { Ok = ok };
            return ok;
        }
    }
}

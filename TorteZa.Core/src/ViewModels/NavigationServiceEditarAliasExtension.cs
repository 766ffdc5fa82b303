/*
 * Lets the custom navigation service open the alias dialog and await its result in one call. Null
 * texts pass through unchanged, so the dialog's own defaults apply, such as the localized OK text.
 */
using MvvmCross;
using MvvmCross.Navigation;
using System;
using System.Threading.Tasks;
using System.Diagnostics.CodeAnalysis;

namespace TorteZa.Core.ViewModels
{
    [ExcludeFromCodeCoverage]
    public static class NavigationServiceEditarAliasExtension
    {
        /// <summary>
        /// Opens the alias dialog and waits for its result; callers always get a non-dismissible
        /// dialog.
        /// </summary>
        public static async Task<EditarAliasDialogViewModelReturnArgs> ShowCustomPromptEditarAliasDialogAsync(this IMvxNavigationServiceCustom navigationService, string titulo = null, string mensaje = null, string okText = null, string cancelText = null, string HintTextoInput =null, string TextoInput = null)
        {
            // Dismissible is fixed to false, so the dialog's dismiss command stays disabled.
            var arg = new EditarAliasDialogViewModelArgs { Titulo = titulo, Mensaje = mensaje, OkText = okText, CancelText = cancelText, Dismissible = false, HintTextoInput = HintTextoInput, TextoInput = TextoInput};

            // Ok in the result is true only when the dialog closes through its OK command.
            return await navigationService.Navigate<EditarAliasDialogViewModel, EditarAliasDialogViewModelArgs, EditarAliasDialogViewModelReturnArgs>(arg);
        }
    }
}

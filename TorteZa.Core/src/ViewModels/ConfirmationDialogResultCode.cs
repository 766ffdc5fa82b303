/*
 * Result codes for a confirmation dialog: None is 0 and BackPressed is -1001.
 */
namespace TorteZa.Core.ViewModels
{
    public enum ConfirmationDialogResultCode
    {
        None = 0,
        BackPressed = -1001
    }
}

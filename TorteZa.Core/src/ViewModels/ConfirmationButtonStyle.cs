/*
 * Visual styles for a confirmation button: blue or white.
 */
namespace TorteZa.Core.ViewModels
{
    public enum ConfirmationButtonStyle
    {
        Azul,
        Blanco
    }
}

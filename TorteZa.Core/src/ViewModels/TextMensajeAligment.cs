/*
 * Message text alignment options, with Left as the default value 0.
 */
namespace TorteZa.Core.ViewModels;

public enum TextMensajeAligment
{
    Left,
    Center,
    Right
}

/*
 * Renders text as QR image bytes at the given width and height, with version 3 as the default.
 */
namespace TorteZa.Core.Services.QRCode
{
    public interface IQRCodeService
    {
        byte[] GenerateQR(string contents, int width, int height, int version = 3);
    }
}

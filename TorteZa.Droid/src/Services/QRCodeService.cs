/*
 * Renders text as a QR code PNG. ZXing encodes the contents into a bit matrix of the requested
 * size, each set bit becomes a black pixel and each clear bit a white one, and the bitmap is
 * compressed to PNG bytes.
 */
using ZXing;
using ZXing.QrCode;
using ZXing.Common;
using TorteZa.Core.Services.QRCode;
using Android.Graphics;

namespace TorteZa.Droid.Services
{
    public class QRCodeService : IQRCodeService
    {
        public byte[] GenerateQR(string contents, int width, int height, int version = 3)
        {
            // Initialize writter
            var writer = new QRCodeWriter();
            // Encode
            var encodedContent = writer.encode(contents, BarcodeFormat.QR_CODE, width, height);

            int w = encodedContent.Width;
            int h = encodedContent.Height;
            int[] pixels = new int[w * h];

            for (int y = 0; y < h; y++)
            {
                // Pixels are stored row by row, so pixel (x, y) sits at y * w + x; e.g. in a code
                // 200 pixels wide, (5, 2) is index 405.
                int offset = y * w;
                for (int x = 0; x < w; x++)
                {
                    pixels[offset + x] = encodedContent[x, y] ? Android.Graphics.Color.Black : Android.Graphics.Color.White;
                }
            }

            var qrCodeBitmap = Bitmap.CreateBitmap(w, h, Bitmap.Config.Argb8888);
            qrCodeBitmap.SetPixels(pixels, 0, w, 0, 0, w, h);

            using (var stream = new System.IO.MemoryStream())
            {
                // PNG is lossless, so the quality argument 0 has no effect.
                qrCodeBitmap.Compress(Bitmap.CompressFormat.Png, 0, stream);
                return stream.ToArray();
            }
        }

    }

}

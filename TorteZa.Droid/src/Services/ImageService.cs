using System;
using System.IO;
using Android.Graphics;
using TorteZa.Core.Services;

namespace TorteZa.Droid.Services
{
    /// <summary>
    /// Scales and recompresses images as JPEG.
    /// </summary>
    public class ImageService : IImageService
    {
        /// <summary>
        /// The longer side of the image in pixels for each size.
        /// </summary>
        private static int LongerSide(ImageSize size) => size switch
        {
            ImageSize.Small => 512,
            ImageSize.Thumbnail => 256,
            ImageSize.Tiny => 128,
            _ => 1024,
        };

        /// <summary>
        /// Scales the image down, keeping its proportions, until its longer side fits the size; a
        /// smaller image keeps its own size.
        /// </summary>
        public byte[] CreateThumbnail(byte[] imgArray, ImageSize size)
        {
            var bitmap = BitmapFactory.DecodeByteArray(imgArray, 0, imgArray.Length);
            var scale = Math.Min(1d, (double)LongerSide(size) / Math.Max(bitmap.Width, bitmap.Height));
            var thumbnail = Bitmap.CreateScaledBitmap(bitmap, Math.Max(1, (int)(bitmap.Width * scale)), Math.Max(1, (int)(bitmap.Height * scale)), true);
            return ToJpeg(thumbnail, 90);
        }

        /// <summary>
        /// Lowers the JPEG quality in steps of 10 until the image fits; the lowest quality is
        /// returned when none does.
        /// </summary>
        public byte[] CompressImage(byte[] imgArray, long maxSizeInBytes)
        {
            if (imgArray.Length <= maxSizeInBytes)
                return imgArray;

            var bitmap = BitmapFactory.DecodeByteArray(imgArray, 0, imgArray.Length);
            byte[] compressed = imgArray;
            for (int quality = 90; quality >= 10; quality -= 10)
            {
                compressed = ToJpeg(bitmap, quality);
                if (compressed.Length <= maxSizeInBytes)
                    break;
            }
            return compressed;
        }

        private static byte[] ToJpeg(Bitmap bitmap, int quality)
        {
            using (var stream = new MemoryStream())
            {
                bitmap.Compress(Bitmap.CompressFormat.Jpeg, quality, stream);
                return stream.ToArray();
            }
        }
    }
}

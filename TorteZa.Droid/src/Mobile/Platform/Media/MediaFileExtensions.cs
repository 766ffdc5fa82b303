/*
 * Rewrites a photo file so its pixels sit upright, according to its EXIF orientation tag.
 * FixOrientationAsync gets the angle from GetRotation, decodes and rotates the image in
 * RotateImage, then overwrites the same path with a JPEG at quality 100. It returns true only when
 * a rotation was applied and written. A null file, a tag other than a plain 90, 180 or 270
 * rotation, or any exception gives false.
 */
using Android.Graphics;
using Android.Media;
using Microsoft.Maui.Storage;
using System;
using System.Threading.Tasks;

namespace Mobile.Platform.Media
{
    public class MediaFileExtensions : IMediaFileExtensions
    {
        public async Task<bool> FixOrientationAsync(FileResult file)
        {
            if (file == null)
            {
                return false;
            }

            try
            {
                string filePath = file.FullPath;

                // Rotacion actual
                int? rotation = GetRotation(filePath);
                // Normal, mirrored, missing or unreadable orientations all come back as null, so
                // the file is left untouched.
                if (!rotation.HasValue)
                {
                    return false;
                }

                // Rotar la imagen
                Bitmap bmp = RotateImage(filePath, rotation.Value);

                //Nos quedamos con la calidad del original
                int qualityPercentage = 100;
                // FileMode.Create truncates the original file, which is safe here only because the
                // rotated bitmap is already fully in memory.
                using (System.IO.FileStream stream = System.IO.File.Open(filePath, System.IO.FileMode.Create))
                {
                    await bmp.CompressAsync(Bitmap.CompressFormat.Jpeg, qualityPercentage, stream);
                }

                // Frees the bitmap's native pixel memory once the JPEG has been written.
                bmp.Recycle();

                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Maps the EXIF tag to clockwise degrees. A missing tag defaults to Normal and therefore
        /// to null, like any tag without a case.
        /// </summary>
        private static int? GetRotation(string filePath)
        {
            try
            {
                var x = new ExifInterface(filePath);
                var orientation = x.GetAttributeInt(ExifInterface.TagOrientation, (int)Orientation.Normal);

                switch ((Orientation)orientation)
                {
                    case Orientation.Rotate90:
                        return 90;
                    case Orientation.Rotate180:
                        return 180;
                    case Orientation.Rotate270:
                        return 270;
                    default:
                        return null;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Decodes the image at full size and copies it through a rotation matrix; filtering is on,
        /// to smooth the resampled pixels. For 90 or 270 degrees the sides swap, so a 4000x3000
        /// image becomes 3000x4000. The source is recycled once the rotated copy exists.
        /// </summary>
        private static Bitmap RotateImage(string filePath, int rotation)
        {
            Bitmap sourceBitmap = BitmapFactory.DecodeFile(filePath);

            // Crear una matriz de rotación
            Matrix matrix = new Matrix();
            matrix.PostRotate(rotation);

            // Aplicar la rotación a la imagen
            Bitmap rotatedBitmap = Bitmap.CreateBitmap(sourceBitmap, 0, 0, sourceBitmap.Width, sourceBitmap.Height, matrix, true);

            sourceBitmap.Recycle();

            return rotatedBitmap;
        }
    }
}

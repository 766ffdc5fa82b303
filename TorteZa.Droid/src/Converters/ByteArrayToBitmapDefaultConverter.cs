/*
 * Decodes image bytes from the view model into an Android Bitmap for image bindings; a null array
 * gives a null bitmap.
 */
using System;
using System.Globalization;
using Android.Graphics;
using MvvmCross.Converters;

namespace TorteZa.Droid.Converters
{
    public class ByteArrayToBitmapDefaultConverter : MvxValueConverter<byte[], Bitmap>
    {
        protected override Bitmap Convert(
            byte[] value,
            Type targetType,
            object parameter,
            CultureInfo culture)
        {
            if (value != null)
            {
                // Decodes the whole array from offset 0; BitmapFactory also returns null when the
                // bytes can't be decoded as an image.
                var b = BitmapFactory.DecodeByteArray(value, 0, value.Length);
                return b;
            }
            else
            {
                return null;
            }
            
        }
    }
}

/*
 * Decodes a base64 string into a Bitmap for binding. Null input or an empty decoded array gives
 * null, and BitmapFactory also returns null when the bytes are not an image.
 */
using System;
using System.Globalization;
using System.Linq;
using Android.Graphics;
using Android.Util;
using MvvmCross.Converters;

namespace TorteZa.Droid
{
	public class String64ToBitmapConverter : MvxValueConverter<string, Bitmap>
	{
		protected override Bitmap Convert(string value, Type targetType, object parameter, CultureInfo culture)
		{
			Bitmap result = null;
			if (value != null)
			{
				// Android's Base64.Decode throws on malformed input rather than returning null.
				byte[] byteArray = Base64.Decode(value, Base64Flags.Default);
				if (byteArray != null && byteArray.Any() && byteArray.Length > 0)
				{
					result = BitmapFactory.DecodeByteArray(byteArray, 0, byteArray.Length);
				}
			}
			return result;
		}
	}
}

/*
 * Turns user photo bytes into a Bitmap and falls back to the bundled usr_foto drawable when the
 * array is null; an empty array still goes to DecodeByteArray.
 */
using System;
using System.Globalization;
using Android.App;
using Android.Graphics;
using MvvmCross.Converters;

namespace TorteZa.Droid
{
	public class UserByteArrayToBitmapConverter : MvxValueConverter<byte[], Bitmap>
	{
		protected override Bitmap Convert(byte[] value, Type targetType, object parameter, CultureInfo culture)
		{

			if (value == null)
				return BitmapFactory.DecodeResource(Application.Context.Resources, Resource.Drawable.usr_foto);
			return BitmapFactory.DecodeByteArray(value, 0, value.Length);
		}
	}
}

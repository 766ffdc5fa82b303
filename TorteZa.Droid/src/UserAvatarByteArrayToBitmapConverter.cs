/*
 * Turns avatar bytes into a Bitmap and falls back to the bundled user_avatar mipmap when the array
 * is null; an empty array is still passed to DecodeByteArray.
 */
using System;
using System.Globalization;
using Android.App;
using Android.Graphics;
using MvvmCross.Converters;

namespace TorteZa.Droid
{
	public class UserAvatarByteArrayToBitmapConverter : MvxValueConverter<byte[], Bitmap>
	{
		protected override Bitmap Convert(byte[] value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null)
				return BitmapFactory.DecodeResource(Application.Context.Resources, Resource.Mipmap.user_avatar);
			return BitmapFactory.DecodeByteArray(value, 0, value.Length);
		}
	}
}

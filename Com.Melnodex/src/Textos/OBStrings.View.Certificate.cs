/*
 * Adds constructors to the nested Certificate and InfoLabel classes that wrap an existing Java
 * reference, passing it and its ownership straight to the base.
 */
using System;
using Android.Runtime;

namespace Com.Melnodex.Textos
{
	public sealed partial class OBStrings
	{
		public sealed partial class View
		{
			public sealed partial class Certificate
			{
				internal Certificate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				public sealed partial class InfoLabel
				{
					internal InfoLabel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
					{
					}
				}
			}
		}
	}
}

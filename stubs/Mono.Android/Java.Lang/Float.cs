// Stand-in for Java.Lang.Float (Mono.Android): the peer of java.lang.Float, a boxed value.
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Float", DoNotGenerateAcw = true)]
	public sealed class Float : Object
	{
		readonly float value;

		public Float (float value)
		{
			this.value = value;
		}

		public float FloatValue () => value;

		public double DoubleValue () => value;

		public static explicit operator float (Float value) => value.value;

		/// <summary>
		/// This prints 1f as "1", where Java's Float.toString gives "1.0".
		/// </summary>
		public override string ToString () => value.ToString (System.Globalization.CultureInfo.InvariantCulture);

		public override bool Equals (object obj) => obj is Float other && other.value.Equals (value);

		public override int GetHashCode () => value.GetHashCode ();
	}
}

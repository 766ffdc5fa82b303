// Stand-in for Java.Lang.Double (Mono.Android): the peer of java.lang.Double, a boxed value.
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Double", DoNotGenerateAcw = true)]
	public sealed class Double : Object
	{
		readonly double value;

		public Double (double value)
		{
			this.value = value;
		}

		public double DoubleValue () => value;

		public float FloatValue () => (float) value;

		public int IntValue () => (int) value;

		public static explicit operator double (Double value) => value.value;

		/// <summary>
		/// This prints 1.0 as "1", where Java's Double.toString gives "1.0".
		/// </summary>
		public override string ToString () => value.ToString (System.Globalization.CultureInfo.InvariantCulture);

		public override bool Equals (object obj) => obj is Double other && other.value.Equals (value);

		public override int GetHashCode () => value.GetHashCode ();
	}
}

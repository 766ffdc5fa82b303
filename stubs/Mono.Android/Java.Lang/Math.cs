// Stand-in for Java.Lang.Math (Mono.Android).
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Math", DoNotGenerateAcw = true)]
	public sealed class Math : Object
	{
		public static double Abs (double a) => System.Math.Abs (a);
		public static int Abs (int a) => System.Math.Abs (a);
		public static double Max (double a, double b) => System.Math.Max (a, b);
		public static int Max (int a, int b) => System.Math.Max (a, b);
		public static double Min (double a, double b) => System.Math.Min (a, b);
		public static int Min (int a, int b) => System.Math.Min (a, b);
		/// <summary>
		/// Java's Math.round gives 0 for NaN and clamps to the long range; this cast does not.
		/// </summary>
		public static long Round (double a) => (long) System.Math.Floor (a + 0.5);
		public static int Round (float a) => (int) System.Math.Floor (a + 0.5f);
		public static double Ceil (double a) => System.Math.Ceiling (a);
		public static double Floor (double a) => System.Math.Floor (a);
		public static double Pow (double a, double b) => System.Math.Pow (a, b);
		public static double Sqrt (double a) => System.Math.Sqrt (a);
	}
}

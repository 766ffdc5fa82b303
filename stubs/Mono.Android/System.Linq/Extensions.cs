// Stand-in for System.Linq.Extensions (Mono.Android): a Java iterable as a .NET sequence.
namespace System.Linq
{
	public static class Extensions
	{
		public static IEnumerable<T> ToEnumerable<T> (this Java.Lang.IIterable source) => source.Cast<T> ();

		public static System.Collections.IEnumerable ToEnumerable (this Java.Lang.IIterable source) => source;
	}
}

// Stand-in for Android.Webkit.ConsoleMessage (Mono.Android).
using Android.Runtime;

namespace Android.Webkit
{
	[Register ("android/webkit/ConsoleMessage", DoNotGenerateAcw = true)]
	public class ConsoleMessage : Java.Lang.Object
	{
		/// <summary>
		/// Takes only the message; Android's constructor also needs the source, line number and
		/// message level.
		/// </summary>
		public ConsoleMessage (string message) { Message = message; }

		public string Message { get; }
	}
}

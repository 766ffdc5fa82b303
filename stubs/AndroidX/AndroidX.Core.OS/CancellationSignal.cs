// Stand-in for AndroidX.Core.OS.CancellationSignal (AndroidX).
using Android.Runtime;

namespace AndroidX.Core.OS
{
	[Register ("androidx/core/os/CancellationSignal", DoNotGenerateAcw = true)]
	public sealed class CancellationSignal : Java.Lang.Object
	{
		public bool IsCanceled { get; private set; }

		/// <summary>
		/// Only sets the flag here; AndroidX also calls a registered cancel listener.
		/// </summary>
		public void Cancel () => IsCanceled = true;
	}
}

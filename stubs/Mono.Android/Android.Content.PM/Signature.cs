// Stand-in for Android.Content.PM.Signature (Mono.Android): a certificate an app is signed with.
using Android.Runtime;

namespace Android.Content.PM
{
	[Register ("android/content/pm/Signature", DoNotGenerateAcw = true)]
	public class Signature : Java.Lang.Object
	{
		readonly byte [] signature;

		public Signature (byte [] signature)
		{
			this.signature = signature;
		}

		public byte [] ToByteArray () => (byte []) signature.Clone ();
	}
}

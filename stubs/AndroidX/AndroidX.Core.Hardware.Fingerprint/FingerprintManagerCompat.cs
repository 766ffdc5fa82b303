// Stand-in for AndroidX.Core.Hardware.Fingerprint.FingerprintManagerCompat (AndroidX): the fingerprint
// reader. The stand-in phone has none, so nothing is enrolled and an authentication never starts.
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace AndroidX.Core.Hardware.Fingerprint
{
	[Register ("androidx/core/hardware/fingerprint/FingerprintManagerCompat", DoNotGenerateAcw = true)]
	public sealed class FingerprintManagerCompat : Java.Lang.Object
	{
		FingerprintManagerCompat () { }

		public static FingerprintManagerCompat From (Context context) => new FingerprintManagerCompat ();

		/// <summary>
		/// Always false in this stub, whatever the device; AndroidX asks the platform's fingerprint
		/// service, as it does for enrolled fingerprints.
		/// </summary>
		public bool IsHardwareDetected => false;

		public bool HasEnrolledFingerprints => false;

		/// <summary>
		/// Reports an error to the callback at once here and never scans; the crypto object, flags,
		/// cancellation signal and handler go unused.
		/// </summary>
		public void Authenticate (CryptoObject crypto, int flags, AndroidX.Core.OS.CancellationSignal cancel, AuthenticationCallback callback, Handler handler)
			=> callback?.OnAuthenticationError (12, new Java.Lang.String ("No fingerprint hardware"));

		[Register ("androidx/core/hardware/fingerprint/FingerprintManagerCompat$CryptoObject", DoNotGenerateAcw = true)]
		public class CryptoObject : Java.Lang.Object
		{
			public CryptoObject (Javax.Crypto.Cipher cipher)
			{
				Cipher = cipher;
			}

			public Javax.Crypto.Cipher Cipher { get; }
		}

		[Register ("androidx/core/hardware/fingerprint/FingerprintManagerCompat$AuthenticationCallback", DoNotGenerateAcw = true)]
		public abstract class AuthenticationCallback : Java.Lang.Object
		{
			public virtual void OnAuthenticationError (int errMsgId, Java.Lang.ICharSequence errString) { }

			public virtual void OnAuthenticationFailed () { }

			public virtual void OnAuthenticationHelp (int helpMsgId, Java.Lang.ICharSequence helpString) { }

			public virtual void OnAuthenticationSucceeded (AuthenticationResult result) { }
		}

		[Register ("androidx/core/hardware/fingerprint/FingerprintManagerCompat$AuthenticationResult", DoNotGenerateAcw = true)]
		public sealed class AuthenticationResult : Java.Lang.Object
		{
			public AuthenticationResult (CryptoObject crypto) { CryptoObject = crypto; }

			public CryptoObject CryptoObject { get; }
		}
	}
}

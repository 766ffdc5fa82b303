// Stand-in for Android.Security.Keystore.UserNotAuthenticatedException (Mono.Android).
using Android.Runtime;

namespace Android.Security.Keystore
{
	[Register ("android/security/keystore/UserNotAuthenticatedException", DoNotGenerateAcw = true)]
	public class UserNotAuthenticatedException : Java.Security.InvalidKeyException
	{
		public UserNotAuthenticatedException () { }

		/// <summary>
		/// Lacks the (message, cause) constructor Android has.
		/// </summary>
		public UserNotAuthenticatedException (string message) : base (message) { }
	}
}

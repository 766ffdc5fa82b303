// Stand-in for Javax.Crypto.ISecretKey (Mono.Android).
using Android.Runtime;

namespace Javax.Crypto
{
	[Register ("javax/crypto/SecretKey", "", "Javax.Crypto.ISecretKeyInvoker")]
	public interface ISecretKey : Java.Security.IKey
	{
	}
}

// Stand-in for Android.Security.Keystore.KeyStorePurpose (Mono.Android).
namespace Android.Security.Keystore
{
	[Flags]
	public enum KeyStorePurpose
	{
		Encrypt = 1,
		Decrypt = 2,
		Sign = 4,
		Verify = 8,
	}
}

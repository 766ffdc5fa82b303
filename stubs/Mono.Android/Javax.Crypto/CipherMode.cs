// Stand-in for Javax.Crypto.CipherMode (Mono.Android).
namespace Javax.Crypto
{
	public enum CipherMode
	{
		EncryptMode = 1,
		DecryptMode = 2,
		WrapMode = 3,
		UnwrapMode = 4,
	}
}

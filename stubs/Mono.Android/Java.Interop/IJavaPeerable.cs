// Stand-in for Java.Interop.IJavaPeerable (Mono.Android / Java.Interop): a managed object that is
// the peer of a Java object.
namespace Java.Interop
{
	public interface IJavaPeerable : IDisposable
	{
		JniObjectReference PeerReference { get; }

		JniPeerMembers JniPeerMembers { get; }
	}
}

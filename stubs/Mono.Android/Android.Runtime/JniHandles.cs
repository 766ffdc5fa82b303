// Stand-in for the JNI references of Android's runtime (Mono.Android): with no Java VM here, a
// handle is a number the stand-in hands out. It keeps which managed peer stands for an object handle
// and which Java class name a class handle stands for.
using System.Collections.Concurrent;
using System.Reflection;
using Java.Interop;

namespace Android.Runtime
{
	internal static class JniHandles
	{
		static long last;
		static readonly ConcurrentDictionary<IntPtr, WeakReference<IJavaPeerable>> peers = new ();
		static readonly ConcurrentDictionary<string, IntPtr> classes = new ();
		static readonly ConcurrentDictionary<IntPtr, string> classNames = new ();

		/// <summary>A fresh non-zero handle, as for a newly created Java object.</summary>
		public static IntPtr NewHandle () => new IntPtr (Interlocked.Increment (ref last));

		public static void AddPeer (IntPtr handle, IJavaPeerable peer)
		{
			if (handle != IntPtr.Zero)
				peers [handle] = new WeakReference<IJavaPeerable> (peer);
		}

		public static void RemovePeer (IntPtr handle, IJavaPeerable peer)
		{
			if (PeerOf (handle) == peer)
				peers.TryRemove (handle, out _);
		}

		public static IJavaPeerable PeerOf (IntPtr handle)
		{
			return handle != IntPtr.Zero && peers.TryGetValue (handle, out var weak) && weak.TryGetTarget (out var peer) ? peer : null;
		}

		/// <summary>
		/// The peer of this handle as <paramref name="type"/>: the peer already kept for it, else a new
		/// one made by the type's (IntPtr, JniHandleOwnership) constructor, of its invoker where the
		/// type is an interface or abstract.
		/// </summary>
		public static object PeerOf (IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			var peer = PeerOf (handle);
			if (type.IsInstanceOfType (peer))
				return peer;
			var concrete = type;
			if (type.IsInterface)
				concrete = type.Assembly.GetType ((type.GetCustomAttribute<RegisterAttribute> (false)?.Connector ?? "").Replace ('/', '+'));
			else if (type.IsAbstract)
				concrete = type.Assembly.GetType (type.FullName + "Invoker");
			if (concrete == null)
				throw new NotSupportedException ($"No invoker type for '{type.FullName}'.");
			try {
				return Activator.CreateInstance (concrete, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null);
			} catch (TargetInvocationException e) when (e.InnerException != null) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Throw (e.InnerException);
				throw;
			}
		}

		/// <summary>The one handle of the Java class of this JNI name.</summary>
		public static IntPtr ClassHandle (string jniName)
		{
			return classes.GetOrAdd (jniName, name => {
				var handle = NewHandle ();
				classNames [handle] = name;
				return handle;
			});
		}

		public static string ClassName (IntPtr classHandle)
		{
			return classNames.TryGetValue (classHandle, out var name) ? name : null;
		}

		/// <summary>The JNI name that a managed type is registered under, if any.</summary>
		public static string JniNameOf (Type type)
		{
			return type?.GetCustomAttribute<RegisterAttribute> (false)?.Name;
		}

		/// <summary>Whether the peer of this handle is of the Java class that the class handle names.</summary>
		public static bool IsInstanceOf (IntPtr handle, IntPtr classHandle)
		{
			var peer = PeerOf (handle);
			var name = ClassName (classHandle);
			if (peer == null || name == null)
				return false;
			if (name == "java/lang/Object")
				return true;
			for (var type = peer.GetType (); type != null; type = type.BaseType)
				if (JniNameOf (type) == name)
					return true;
			return peer.GetType ().GetInterfaces ().Any (i => JniNameOf (i) == name);
		}
	}
}

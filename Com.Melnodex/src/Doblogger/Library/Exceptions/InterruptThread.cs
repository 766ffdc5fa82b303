/*
 * Wraps a Java class so managed code can create it and run it through JNI. The public constructor
 * passes a thread, a URL connection and a long timeout to the Java constructor and attaches the
 * new Java object to this managed peer. Run then forwards to the Java run method. The nested
 * Companion wraps the Kotlin companion object in the same way. Both types resolve their Java class
 * and method IDs through a static member table keyed by the JNI class name.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Doblogger.Library.Exceptions {
	[Register ("com/melnodex/doblogger/library/exceptions/InterruptThread", DoNotGenerateAcw=true)]
	public sealed class InterruptThread : global::Java.Lang.Object, global::Java.Lang.IRunnable {
		[global::Android.Runtime.Register ("com/melnodex/doblogger/library/exceptions/InterruptThread$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/doblogger/library/exceptions/InterruptThread$Companion", typeof (Companion));

			internal static IntPtr class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{}

			[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
			public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker)
				: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// If the base constructor already attached a Java object, returning here avoids
				// creating a second one.
				if (Handle != IntPtr.Zero)
					return;

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null marker is passed to Java as a null reference (IntPtr.Zero).
					__args [0] = new JniArgumentValue ((_constructor_marker == null) ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
					var __r = _members.InstanceMethods.StartCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this.GetType (), __args);
					// StartCreateInstance yields a local reference to the new object, and
					// SetHandle takes ownership of it. FinishCreateInstance then completes
					// construction with the same argument array.
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance ("(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", this, __args);
				} finally {
					// Keeps the marker reachable until the JNI calls return, so the handle placed
					// in the argument array stays valid.
					GC.KeepAlive (_constructor_marker);
				}
			}

		}
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/doblogger/library/exceptions/InterruptThread", typeof (InterruptThread));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		internal InterruptThread (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}


		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Thread;Ljava/net/URLConnection;J)V", "")]
		public unsafe InterruptThread (global::Java.Lang.Thread parent, global::Java.Net.URLConnection conn, long timeout) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the companion constructor: an object that already has a Java peer is
			// not built twice.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((parent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) parent).Handle);
				__args [1] = new JniArgumentValue ((conn == null) ? IntPtr.Zero : ((global::Java.Lang.Object) conn).Handle);
				// The timeout goes to Java as a long, the J in the signature; a null parent or
				// conn becomes a null Java reference.
				__args [2] = new JniArgumentValue (timeout);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Thread;Ljava/net/URLConnection;J)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Thread;Ljava/net/URLConnection;J)V", this, __args);
			} finally {
				// Both objects stay reachable until the Java constructor has read their handles
				// from the argument array.
				GC.KeepAlive (parent);
				GC.KeepAlive (conn);
			}
		}

		[Register ("run", "()V", "")]
		public unsafe void Run ()
		{
			// Calls the Java run method virtually through the member table; there are no
			// arguments, so the argument pointer is null.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("run.()V", this, null);
		}

	}
}

/*
 * Managed binding for a Java object that turns an array of `InetAddress` values into a `Socket`.
 * Managed code calls `Establish`, which copies the array into a Java array, invokes the Java
 * method through the shared peer members, and wraps the returned handle. Calls that start in Java
 * instead go through `GetEstablish_arrayLjava_net_InetAddress_Handler` and
 * `n_Establish_arrayLjava_net_InetAddress_`, which turn the JNI handles back into managed objects
 * before calling the virtual `Establish`. In both directions, the array elements are copied back
 * afterwards so that either side sees changes to them.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Runtime.CompilerServices;

namespace Com.Melnodex.Onboarding.Websocket {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='SocketInitiator']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/websocket/SocketInitiator", DoNotGenerateAcw=true)]
	public class SocketInitiator : global::Java.Lang.Object {
		/// <summary>
		/// Binds the Java class name to this managed type; every method lookup and call below goes
		/// through this one static table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/websocket/SocketInitiator", typeof (SocketInitiator));

		internal static nint class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			// The runtime compares these threshold values with an instance's actual type to tell
			// whether it is this exact class or a managed subclass.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; `transfer` decides whether this wrapper
		/// takes over the handle or leaves it with the caller.
		/// </summary>
		protected SocketInitiator (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Holds the marshalling delegate that the `Register` attribute's handler name points at;
		/// it is built on first request and reused afterwards.
		/// </summary>
		static Delegate? cb_establish_arrayLjava_net_InetAddress_;
#pragma warning disable 0169
		static global::System.Delegate GetEstablish_arrayLjava_net_InetAddress_Handler ()
		{
			if (cb_establish_arrayLjava_net_InetAddress_ is null)
				cb_establish_arrayLjava_net_InetAddress_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Establish_arrayLjava_net_InetAddress_);
			return cb_establish_arrayLjava_net_InetAddress_;
		}

		/// <summary>
		/// Entry point for calls from Java: it unwraps the receiver and argument, runs the virtual
		/// `Establish` (so a managed override gets used), and hands a new local reference back as
		/// the result.
		/// </summary>
		static nint n_Establish_arrayLjava_net_InetAddress_ (IntPtr jnienv, nint native__this, nint native_addresses)
		{
			// `DoNotTransfer`, because the JNI caller still owns this handle.
			global::Com.Melnodex.Onboarding.Websocket.SocketInitiator __this = global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.SocketInitiator> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Copies the Java array into a new managed array; a null Java array gives null here.
			global::Java.Net.InetAddress[]? addresses = (global::Java.Net.InetAddress[]?) JNIEnv.GetArray (native_addresses, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Net.InetAddress));
			nint __ret = JNIEnv.ToLocalJniHandle (__this.Establish (addresses));
			// Writes the managed elements back into the Java array, so that changes the override
			// made reach the Java caller.
			if (addresses is not null)
				JNIEnv.CopyArray (addresses, native_addresses);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='SocketInitiator']/method[@name='establish' and count(parameter)=1 and parameter[1][@type='java.net.InetAddress[]']]"
		[Register ("establish", "([Ljava/net/InetAddress;)Ljava/net/Socket;", "GetEstablish_arrayLjava_net_InetAddress_Handler")]
		public virtual unsafe global::Java.Net.Socket? Establish (global::Java.Net.InetAddress[]? addresses)
		{
			// Builds a Java array from the managed elements; that local reference must be freed in
			// the `finally` block below.
			IntPtr native_addresses = global::Android.Runtime.JNIEnv.NewArray (addresses);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_addresses);
				// The virtual call means an override in a Java subclass runs, not only the base
				// method.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("establish.([Ljava/net/InetAddress;)Ljava/net/Socket;", this, __args);
				// `TransferLocalRef` hands the returned local reference to the wrapper, so it is
				// not freed a second time here.
				return global::Java.Lang.Object.GetObject<global::Java.Net.Socket> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (addresses is not null) {
					// Copies back elements the Java side may have replaced, then deletes the local
					// array reference so it does not pile up in the JNI frame.
					global::Android.Runtime.JNIEnv.CopyArray<global::Java.Net.InetAddress> (native_addresses, addresses);
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_addresses);
				}
				// Keeps the managed array reachable until the native call and copy-back have
				// finished.
				GC.KeepAlive (addresses);
			}
		}
	}
}

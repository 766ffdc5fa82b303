/*
 * Lets .NET code both implement and call the Java abstract class org/jmrtd/SecureMessagingWrapper,
 * which exposes a send sequence counter, a wrap step for command APDUs and an unwrap step for
 * response APDUs. Calls from Java go through the Register attributes: each one names a static
 * handler that builds a cached delegate around an n_ method. That method finds the managed peer
 * for the Java object, calls the C# override and returns the result as a JNI value.
 * SecureMessagingWrapperInvoker goes the other way: it implements the abstract members by calling
 * the Java methods by JNI signature. Each type keeps its own static _members table.
 */
using System;
using Android.Runtime;
using Java.Interop;

#nullable restore

namespace Org.Jmrtd
{
	/// <remarks><format type="text/markdown"><![CDATA[[Javadoc](http://jmrtd.org/javadoc/0.7.7/org/jmrtd/SecureMessagingWrapper.html)]]></format></remarks>
	[global::Android.Runtime.Register ("org/jmrtd/SecureMessagingWrapper", DoNotGenerateAcw=true)]
	public abstract class SecureMessagingWrapper : global::Java.Lang.Object, global::Net.SF.Scuba.Smartcards.IAPDUWrapper {
		/// <summary>
		/// Holds the delegate around n_GetSendSequenceCounter. It stays null until
		/// GetGetSendSequenceCounterHandler first runs, and is reused after that.
		/// </summary>
		static Delegate? cb_getSendSequenceCounter;
#pragma warning disable 1591
		/// <summary>
		/// A subclass supplies this value. The JNI signature "()J" takes no arguments and returns a
		/// Java long, which maps to a C# long.
		/// </summary>
		public abstract long SendSequenceCounter {
			[global::Android.Runtime.Register ("getSendSequenceCounter", "()J", "GetGetSendSequenceCounterHandler")]
			get ;
		}
#pragma warning restore 1591

		/// <summary>
		/// Holds the delegate around n_Unwrap_Lnet_sf_scuba_smartcards_ResponseAPDU_. It is built
		/// on first request and then reused.
		/// </summary>
		static Delegate? cb_unwrap_Lnet_sf_scuba_smartcards_ResponseAPDU_;
		/// <summary>
		/// The third Register argument names the static handler that links Java's unwrap to the
		/// override of this method. A null p0 arrives when Java passes null.
		/// </summary>
		[global::Android.Runtime.Register ("unwrap", "(Lnet/sf/scuba/smartcards/ResponseAPDU;)Lnet/sf/scuba/smartcards/ResponseAPDU;", "GetUnwrap_Lnet_sf_scuba_smartcards_ResponseAPDU_Handler")]
		public abstract global::Net.SF.Scuba.Smartcards.ResponseAPDU Unwrap (global::Net.SF.Scuba.Smartcards.ResponseAPDU? p0);

		/// <summary>
		/// Holds the delegate around n_Wrap_Lnet_sf_scuba_smartcards_CommandAPDU_. It is built on
		/// first request and then reused.
		/// </summary>
		static Delegate? cb_wrap_Lnet_sf_scuba_smartcards_CommandAPDU_;
		[global::Android.Runtime.Register ("wrap", "(Lnet/sf/scuba/smartcards/CommandAPDU;)Lnet/sf/scuba/smartcards/CommandAPDU;", "GetWrap_Lnet_sf_scuba_smartcards_CommandAPDU_Handler")]
		public abstract global::Net.SF.Scuba.Smartcards.CommandAPDU Wrap (global::Net.SF.Scuba.Smartcards.CommandAPDU? p0);

		/// <summary>
		/// Gives the JNI class reference of org/jmrtd/SecureMessagingWrapper from this type's own
		/// _members. The `new` hides the inherited member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points member lookups for this binding level at the org/jmrtd/SecureMessagingWrapper
		/// table, not the base class's.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class handle of this binding level to the Java.Lang.Object base.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type registered in _members for this binding level.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer decides whether this peer takes over
		/// the JNI reference it is given.
		/// </summary>
		protected SecureMessagingWrapper (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe SecureMessagingWrapper () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the base constructor already bound this object to a Java
			// instance, so no second Java object is made.
			if (Handle != global::System.IntPtr.Zero)
				return;
		
			try {
		
				// The object is created in steps. StartCreateInstance makes the Java object for
				// the runtime type, SetHandle binds this peer to it, and FinishCreateInstance runs
				// the "()V" constructor, so the peer is already bound while that constructor runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Builds the delegate around n_GetSendSequenceCounter on first call and returns the cached
		/// delegate on later calls.
		/// </summary>
		static Delegate GetGetSendSequenceCounterHandler ()
		{
			if (cb_getSendSequenceCounter == null)
				cb_getSendSequenceCounter = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_J) n_GetSendSequenceCounter);
			return cb_getSendSequenceCounter;
		}

		/// <summary>
		/// Runs when Java calls getSendSequenceCounter. DoNotTransfer looks up the managed peer
		/// without taking the caller's reference, and the override's value is returned as a jlong.
		/// </summary>
		static long n_GetSendSequenceCounter (IntPtr jnienv, IntPtr native__this)
		{
			global::Org.Jmrtd.SecureMessagingWrapper __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.SecureMessagingWrapper> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			return __this.SendSequenceCounter;
		}

		static Delegate GetUnwrap_Lnet_sf_scuba_smartcards_ResponseAPDU_Handler ()
		{
			if (cb_unwrap_Lnet_sf_scuba_smartcards_ResponseAPDU_ == null)
				cb_unwrap_Lnet_sf_scuba_smartcards_ResponseAPDU_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Unwrap_Lnet_sf_scuba_smartcards_ResponseAPDU_);
			return cb_unwrap_Lnet_sf_scuba_smartcards_ResponseAPDU_;
		}

		/// <summary>
		/// Turns the Java argument into its managed peer (a zero handle yields null), calls the
		/// Unwrap override, and hands the result back to Java as a new local reference.
		/// </summary>
		static IntPtr n_Unwrap_Lnet_sf_scuba_smartcards_ResponseAPDU_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Jmrtd.SecureMessagingWrapper __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.SecureMessagingWrapper> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Net.SF.Scuba.Smartcards.ResponseAPDU? p0 = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.ResponseAPDU> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Unwrap (p0));
		}

		static Delegate GetWrap_Lnet_sf_scuba_smartcards_CommandAPDU_Handler ()
		{
			if (cb_wrap_Lnet_sf_scuba_smartcards_CommandAPDU_ == null)
				cb_wrap_Lnet_sf_scuba_smartcards_CommandAPDU_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Wrap_Lnet_sf_scuba_smartcards_CommandAPDU_);
			return cb_wrap_Lnet_sf_scuba_smartcards_CommandAPDU_;
		}

		/// <summary>
		/// Does the same for wrap: it gets the CommandAPDU peer, calls the Wrap override, and
		/// returns its result as a new local reference.
		/// </summary>
		static IntPtr n_Wrap_Lnet_sf_scuba_smartcards_CommandAPDU_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Jmrtd.SecureMessagingWrapper __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.SecureMessagingWrapper> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)!;
			global::Net.SF.Scuba.Smartcards.CommandAPDU? p0 = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.CommandAPDU> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (__this.Wrap (p0));
		}

		/// <summary>
		/// Ties the Java class name to this managed type. Every lookup, constructor call and
		/// class_ref in this class goes through this table.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		static readonly JniPeerMembers _members =  new XAPeerMembers ("org/jmrtd/SecureMessagingWrapper", typeof (SecureMessagingWrapper));
	}

	/// <summary>
	/// A concrete class that lets a Java object of the abstract type be used from .NET. Each
	/// abstract member forwards to the Java method of the same name.
	/// </summary>
	[global::Android.Runtime.Register ("org/jmrtd/SecureMessagingWrapper", DoNotGenerateAcw=true)]
	internal class SecureMessagingWrapperInvoker : SecureMessagingWrapper {

		public SecureMessagingWrapperInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Calls getSendSequenceCounter on the Java object. The key "name.signature" picks the
		/// method, and InvokeAbstractInt64Method returns its long result.
		/// </summary>
		public override unsafe long SendSequenceCounter {
			[global::Android.Runtime.Register ("getSendSequenceCounter", "()J", "GetGetSendSequenceCounterHandler")]
			get {
				const string __id = "getSendSequenceCounter.()J";
				return _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, null);
			}
		}

		[global::Android.Runtime.Register ("unwrap", "(Lnet/sf/scuba/smartcards/ResponseAPDU;)Lnet/sf/scuba/smartcards/ResponseAPDU;", "GetUnwrap_Lnet_sf_scuba_smartcards_ResponseAPDU_Handler")]
		public override unsafe global::Net.SF.Scuba.Smartcards.ResponseAPDU Unwrap (global::Net.SF.Scuba.Smartcards.ResponseAPDU? p0)
		{
			const string __id = "unwrap.(Lnet/sf/scuba/smartcards/ResponseAPDU;)Lnet/sf/scuba/smartcards/ResponseAPDU;";
			try {
				// Builds a one-slot argument array on the stack. A null p0 is passed to Java as a
				// null reference.
				JniArgumentValue* __w = stackalloc JniArgumentValue [1];
				__w [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __m = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __w);
				// TransferLocalRef hands the local reference from the call over to the returned
				// peer.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.ResponseAPDU> (__m.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps p0, and so its Java reference, alive until the Java call has used its
				// Handle.
				global::System.GC.KeepAlive (p0);
			}
		}

		[global::Android.Runtime.Register ("wrap", "(Lnet/sf/scuba/smartcards/CommandAPDU;)Lnet/sf/scuba/smartcards/CommandAPDU;", "GetWrap_Lnet_sf_scuba_smartcards_CommandAPDU_Handler")]
		public override unsafe global::Net.SF.Scuba.Smartcards.CommandAPDU Wrap (global::Net.SF.Scuba.Smartcards.CommandAPDU? p0)
		{
			const string __id = "wrap.(Lnet/sf/scuba/smartcards/CommandAPDU;)Lnet/sf/scuba/smartcards/CommandAPDU;";
			try {
				JniArgumentValue* __w = stackalloc JniArgumentValue [1];
				__w [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __m = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __w);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.CommandAPDU> (__m.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::System.GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Uses the same Java class as the base class but registers the invoker type, so
		/// ThresholdType returns SecureMessagingWrapperInvoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/jmrtd/SecureMessagingWrapper", typeof (SecureMessagingWrapperInvoker));
	}
}

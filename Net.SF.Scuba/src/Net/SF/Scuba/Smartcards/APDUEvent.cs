/*
 * Exposes a Java event object to managed code through JNI. The object carries a command APDU, its
 * response APDU, a sequence number and a type object. Each property getter calls the matching Java
 * getter through the shared _members peer table. Each static n_ method runs the other way, letting
 * Java reach a managed subclass's override. It is reached through a delegate that its
 * Get...Handler method creates on first use, and the Register attribute on the getter names that
 * method. The public constructor creates the Java object and binds it to this managed wrapper
 * before the Java constructor finishes.
 */
using Android.Runtime;
using Java.Interop;
using System;

#pragma warning disable CA1009, CA1033, CS1591

namespace Net.SF.Scuba.Smartcards {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='APDUEvent']"
	[global::Android.Runtime.Register ("net/sf/scuba/smartcards/APDUEvent", DoNotGenerateAcw=true)]
	public partial class APDUEvent : global::Java.Util.EventObject {
		/// <summary>
		/// These four delegate caches stay null until Java first asks for the matching callback.
		/// The handler method then fills the cache, and every later request reuses it.
		/// </summary>
		static Delegate? cb_getCommandAPDU;
		static Delegate? cb_getResponseAPDU;
		static Delegate? cb_getSequenceNumber;
		static Delegate? cb_getType;

		/// <summary>
		/// Peer member table keyed to the Java class name. Every JNI call, class handle and field
		/// lookup in this class resolves through it, so the name must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/sf/scuba/smartcards/APDUEvent", typeof (APDUEvent));

		/// <summary>
		/// Raw JNI class handle, taken from the same peer table that the instance members use.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Reports this class's JNI handle as the boundary the runtime compares against when it
			// decides how to dispatch the bound members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// Managed counterpart of the class boundary, taken from the peer table registered for
			// this type.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference. The transfer argument decides whether this wrapper
		/// takes over that JNI reference or leaves it with the caller.
		/// </summary>
		protected APDUEvent (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='APDUEvent']/constructor[@name='APDUEvent' and count(parameter)=5 and parameter[1][@type='java.lang.Object'] and parameter[2][@type='java.lang.Object'] and parameter[3][@type='int'] and parameter[4][@type='net.sf.scuba.smartcards.CommandAPDU'] and parameter[5][@type='net.sf.scuba.smartcards.ResponseAPDU']]"
		[Register (".ctor", "(Ljava/lang/Object;Ljava/lang/Object;ILnet/sf/scuba/smartcards/CommandAPDU;Lnet/sf/scuba/smartcards/ResponseAPDU;)V", "")]
		public unsafe APDUEvent (global::Java.Lang.Object source, global::Java.Lang.Object type, int sequenceNumber, global::Net.SF.Scuba.Smartcards.CommandAPDU capdu, global::Net.SF.Scuba.Smartcards.ResponseAPDU rapdu) : base (
			IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists for this wrapper, so the
			// constructor returns rather than creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Five argument slots on the stack, in the order of the Java signature. A null
				// managed object is passed as a null JNI reference (IntPtr.Zero), and
				// sequenceNumber is passed by value.
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue ((source == null) ? IntPtr.Zero : ((global::Java.Lang.Object) source).Handle);
				__args [1] = new JniArgumentValue ((type == null) ? IntPtr.Zero : ((global::Java.Lang.Object) type).Handle);
				__args [2] = new JniArgumentValue (sequenceNumber);
				__args [3] = new JniArgumentValue ((capdu == null) ? IntPtr.Zero : ((global::Java.Lang.Object) capdu).Handle);
				__args [4] = new JniArgumentValue ((rapdu == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rapdu).Handle);
				// StartCreateInstance allocates the Java object for GetType(), so a managed
				// subclass is created as its own Java type. SetHandle takes over the returned
				// local reference, and FinishCreateInstance then runs the Java constructor with
				// the same arguments. The wrapper is therefore bound to the Java object before
				// construction completes.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Object;Ljava/lang/Object;ILnet/sf/scuba/smartcards/CommandAPDU;Lnet/sf/scuba/smartcards/ResponseAPDU;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Object;Ljava/lang/Object;ILnet/sf/scuba/smartcards/CommandAPDU;Lnet/sf/scuba/smartcards/ResponseAPDU;)V", this, __args);
			} finally {
				// Only raw handles went into the arguments, so these calls keep each wrapper
				// reachable until the JNI calls have finished.
				global::System.GC.KeepAlive (source);
				global::System.GC.KeepAlive (type);
				global::System.GC.KeepAlive (capdu);
				global::System.GC.KeepAlive (rapdu);
			}
		}

		/// <summary>
		/// Supplies the delegate Java's getCommandAPDU is routed to when a managed subclass
		/// overrides CommandAPDU. It is created once and then cached.
		/// </summary>
		static Delegate GetGetCommandAPDUHandler ()
		{
			if (cb_getCommandAPDU == null)
				cb_getCommandAPDU = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetCommandAPDU);
			return cb_getCommandAPDU;
		}

		static IntPtr n_GetCommandAPDU (IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed wrapper for the Java object without taking over its reference
			// (DoNotTransfer).
			global::Net.SF.Scuba.Smartcards.APDUEvent __this = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.APDUEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Reads the possibly overridden property and returns a new local JNI reference, which
			// the Java caller then owns.
			return JNIEnv.ToLocalJniHandle (__this.CommandAPDU);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='APDUEvent']/method[@name='getCommandAPDU' and count(parameter)=0]"
		public virtual unsafe global::Net.SF.Scuba.Smartcards.CommandAPDU CommandAPDU {
			[Register ("getCommandAPDU", "()Lnet/sf/scuba/smartcards/CommandAPDU;", "GetGetCommandAPDUHandler")]
			get {
				const string __id = "getCommandAPDU.()Lnet/sf/scuba/smartcards/CommandAPDU;";
				// The Java getter returns a local reference. GetObject takes it over
				// (TransferLocalRef) and returns a managed wrapper for it.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.CommandAPDU> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate GetGetResponseAPDUHandler ()
		{
			if (cb_getResponseAPDU == null)
				cb_getResponseAPDU = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetResponseAPDU);
			return cb_getResponseAPDU;
		}

		static IntPtr n_GetResponseAPDU (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.SF.Scuba.Smartcards.APDUEvent __this = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.APDUEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ResponseAPDU);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='APDUEvent']/method[@name='getResponseAPDU' and count(parameter)=0]"
		public virtual unsafe global::Net.SF.Scuba.Smartcards.ResponseAPDU ResponseAPDU {
			[Register ("getResponseAPDU", "()Lnet/sf/scuba/smartcards/ResponseAPDU;", "GetGetResponseAPDUHandler")]
			get {
				const string __id = "getResponseAPDU.()Lnet/sf/scuba/smartcards/ResponseAPDU;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.ResponseAPDU> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate GetGetSequenceNumberHandler ()
		{
			if (cb_getSequenceNumber == null)
				cb_getSequenceNumber = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_I) n_GetSequenceNumber);
			return cb_getSequenceNumber;
		}

		static int n_GetSequenceNumber (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.SF.Scuba.Smartcards.APDUEvent __this = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.APDUEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// An int crosses JNI by value, so unlike the object getters no reference has to be
			// created or released.
			return __this.SequenceNumber;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='APDUEvent']/method[@name='getSequenceNumber' and count(parameter)=0]"
		public virtual unsafe int SequenceNumber {
			[Register ("getSequenceNumber", "()I", "GetGetSequenceNumberHandler")]
			get {
				const string __id = "getSequenceNumber.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate GetGetTypeHandler ()
		{
			if (cb_getType == null)
				cb_getType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetType);
			return cb_getType;
		}

		static IntPtr n_GetType (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.SF.Scuba.Smartcards.APDUEvent __this = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.APDUEvent> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Same path as CommandAPDU, but the value is returned as a plain Java.Lang.Object.
			return JNIEnv.ToLocalJniHandle (__this.Type);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='APDUEvent']/method[@name='getType' and count(parameter)=0]"
		public virtual unsafe global::Java.Lang.Object Type {
			[Register ("getType", "()Ljava/lang/Object;", "GetGetTypeHandler")]
			get {
				const string __id = "getType.()Ljava/lang/Object;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

	}
}

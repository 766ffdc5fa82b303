/*
 * Binds the abstract Java class net.sf.scuba.smartcards.CardService, whose open, close, isOpen,
 * getATR and transmit talk to a card, so C# can subclass it and Java can call it. Each abstract
 * member's [Register] attribute names the Java method, its JNI signature and a static handler
 * getter; when Java calls the method on a managed subclass, the getter's cached delegate reaches
 * an n_ callback that finds the managed object and runs the override. Java objects with no managed
 * subclass are wrapped by CardServiceInvoker, whose overrides call into Java by method id.
 */
using Android.Runtime;
using Java.Interop;
using System;

#pragma warning disable CA1009, CA1033, CS1591

namespace Net.SF.Scuba.Smartcards {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='CardService']"
	[global::Android.Runtime.Register ("net/sf/scuba/smartcards/CardService", DoNotGenerateAcw=true)]
	public abstract partial class CardService : global::Java.Lang.Object {
		/// <summary>
		/// One cached delegate per Java-callable member; each stays null until its handler getter
		/// first runs and is returned from then on.
		/// </summary>
		static Delegate? cb_close;
		static Delegate? cb_getATR;
		static Delegate? cb_isOpen;
		static Delegate? cb_open;
		static Delegate? cb_transmit_Lnet_sf_scuba_smartcards_CommandAPDU_;

		/// <summary>
		/// Resolves JNI class and method ids for net/sf/scuba/smartcards/CardService against this
		/// managed type; class_ref and the peer overrides read it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/sf/scuba/smartcards/CardService", typeof (CardService));

		/// <summary>
		/// Raw JNI handle of the Java class, taken from _members.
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
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes ownership of the
		/// reference or leaves it with the caller.
		/// </summary>
		protected CardService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Named in the [Register] attribute of Close; creates the delegate around n_Close on first
		/// call and returns the cached one afterwards.
		/// </summary>
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// Entry point Java reaches for close(): maps native__this to its managed peer without
		/// taking ownership of the handle, since the JNI call still owns it, then runs the
		/// override.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.SF.Scuba.Smartcards.CardService __this = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.CardService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='CardService']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public abstract void Close ();

		/// <summary>
		/// Same lazy pattern as GetCloseHandler, for getATR with JNI signature ()[B, a method with
		/// no arguments returning a byte array.
		/// </summary>
		static Delegate GetGetATRHandler ()
		{
			if (cb_getATR == null)
				cb_getATR = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetATR);
			return cb_getATR;
		}

		/// <summary>
		/// Copies the managed byte[] from GetATR into a new Java array and returns that array's
		/// handle as the Java result.
		/// </summary>
		static IntPtr n_GetATR (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.SF.Scuba.Smartcards.CardService __this = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.CardService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetATR ());
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='CardService']/method[@name='getATR' and count(parameter)=0]"
		[Register ("getATR", "()[B", "GetGetATRHandler")]
		public abstract byte[] GetATR ();

		/// <summary>
		/// Handler getter for isOpen, signature ()Z: no arguments and a boolean result.
		/// </summary>
		static Delegate GetIsOpenHandler ()
		{
			if (cb_isOpen == null)
				cb_isOpen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsOpen);
			return cb_isOpen;
		}

		/// <summary>
		/// Reads IsOpen on the managed peer and hands the bool back to Java as the method's result.
		/// </summary>
		static bool n_IsOpen (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.SF.Scuba.Smartcards.CardService __this = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.CardService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsOpen;
		}

		public abstract bool IsOpen {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='CardService']/method[@name='isOpen' and count(parameter)=0]"
			[Register ("isOpen", "()Z", "GetIsOpenHandler")]
			get;
		}

		/// <summary>
		/// Handler getter for open, signature ()V, built the same way as the one for close.
		/// </summary>
		static Delegate GetOpenHandler ()
		{
			if (cb_open == null)
				cb_open = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Open);
			return cb_open;
		}

		static void n_Open (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.SF.Scuba.Smartcards.CardService __this = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.CardService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Open ();
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='CardService']/method[@name='open' and count(parameter)=0]"
		[Register ("open", "()V", "GetOpenHandler")]
		public abstract void Open ();

		/// <summary>
		/// Handler getter for transmit, whose signature takes one CommandAPDU object and returns a
		/// ResponseAPDU object.
		/// </summary>
		static Delegate GetTransmit_Lnet_sf_scuba_smartcards_CommandAPDU_Handler ()
		{
			if (cb_transmit_Lnet_sf_scuba_smartcards_CommandAPDU_ == null)
				cb_transmit_Lnet_sf_scuba_smartcards_CommandAPDU_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Transmit_Lnet_sf_scuba_smartcards_CommandAPDU_);
			return cb_transmit_Lnet_sf_scuba_smartcards_CommandAPDU_;
		}

		/// <summary>
		/// native_capdu is the Java argument; a zero handle becomes null, which is why Transmit
		/// accepts a nullable CommandAPDU. The returned ResponseAPDU becomes a new local JNI
		/// reference so Java receives a handle it can use.
		/// </summary>
		static IntPtr n_Transmit_Lnet_sf_scuba_smartcards_CommandAPDU_ (IntPtr jnienv, IntPtr native__this, IntPtr native_capdu)
		{
			global::Net.SF.Scuba.Smartcards.CardService __this = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.CardService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Neither the this handle nor the argument is owned by the wrapper; both belong to the
			// JNI call frame.
			global::Net.SF.Scuba.Smartcards.CommandAPDU? capdu = global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.CommandAPDU> (native_capdu, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Transmit (capdu));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='CardService']/method[@name='transmit' and count(parameter)=1 and parameter[1][@type='net.sf.scuba.smartcards.CommandAPDU']]"
		[Register ("transmit", "(Lnet/sf/scuba/smartcards/CommandAPDU;)Lnet/sf/scuba/smartcards/ResponseAPDU;", "GetTransmit_Lnet_sf_scuba_smartcards_CommandAPDU_Handler")]
		public abstract global::Net.SF.Scuba.Smartcards.ResponseAPDU Transmit (global::Net.SF.Scuba.Smartcards.CommandAPDU? capdu);
	}

	/// <summary>
	/// Stands in for Java objects of this abstract type that have no more specific managed class.
	/// Its overrides forward the abstract members to the Java object's own implementation.
	/// </summary>
	[global::Android.Runtime.Register ("net/sf/scuba/smartcards/CardService", DoNotGenerateAcw=true)]
	internal class CardServiceInvoker : CardService {
		public CardServiceInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Same Java class name as the base but keyed on typeof(CardServiceInvoker), so method ids
		/// resolve against CardService's Java methods while the peer maps to this type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/sf/scuba/smartcards/CardService", typeof (CardServiceInvoker));

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='CardService']/method[@name='close' and count(parameter)=0]"
		[Register ("close", "()V", "GetCloseHandler")]
		public override unsafe void Close ()
		{
			// The id joins the Java method name and its JNI signature with a dot;
			// InvokeAbstractVoidMethod looks the method up by it and calls it virtually on the
			// Java object with no arguments.
			const string __id = "close.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='CardService']/method[@name='getATR' and count(parameter)=0]"
		[Register ("getATR", "()[B", "GetGetATRHandler")]
		public override unsafe byte[] GetATR ()
		{
			const string __id = "getATR.()[B";
			// The Java byte[] comes back as a local reference; TransferLocalRef lets GetArray copy
			// it into a managed byte[] and release that reference.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		public override unsafe bool IsOpen {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='CardService']/method[@name='isOpen' and count(parameter)=0]"
			[Register ("isOpen", "()Z", "GetIsOpenHandler")]
			get {
				const string __id = "isOpen.()Z";
				// Calls Java isOpen() every time the property is read; nothing is cached on the
				// managed side.
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='CardService']/method[@name='open' and count(parameter)=0]"
		[Register ("open", "()V", "GetOpenHandler")]
		public override unsafe void Open ()
		{
			const string __id = "open.()V";
			// Forwards to Java open() the same way Close forwards to close().
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='CardService']/method[@name='transmit' and count(parameter)=1 and parameter[1][@type='net.sf.scuba.smartcards.CommandAPDU']]"
		[Register ("transmit", "(Lnet/sf/scuba/smartcards/CommandAPDU;)Lnet/sf/scuba/smartcards/ResponseAPDU;", "GetTransmit_Lnet_sf_scuba_smartcards_CommandAPDU_Handler")]
		public override unsafe global::Net.SF.Scuba.Smartcards.ResponseAPDU Transmit (global::Net.SF.Scuba.Smartcards.CommandAPDU? capdu)
		{
			const string __id = "transmit.(Lnet/sf/scuba/smartcards/CommandAPDU;)Lnet/sf/scuba/smartcards/ResponseAPDU;";
			try {
				// One argument slot allocated on the stack, which is why the method is marked
				// unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null capdu is passed as IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue (capdu == null ? IntPtr.Zero : ((global::Java.Lang.Object) capdu).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// The result's local reference goes to GetObject with TransferLocalRef, so the
				// returned wrapper owns it.
				return global::Java.Lang.Object.GetObject<global::Net.SF.Scuba.Smartcards.ResponseAPDU> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Keeps capdu reachable until the Java call returns; otherwise its handle could be
				// finalized and released while Java still reads the argument.
				global::System.GC.KeepAlive (capdu);
			}
		}
	}
}

/*
 * Makes the Java class net/sf/scuba/smartcards/WrappingCardService, a CardService subclass, usable
 * from C#. The public constructor creates the Java object from a CardService and an IAPDUWrapper,
 * passing their handles and keeping both alive for the duration of the call. Each public member
 * then forwards to the matching Java method through the shared _members table. Each member also
 * has a Get…Handler connector and an n_… method, so Java calls reach an override in a C# subclass.
 * The class is not abstract, so it needs no separate invoker type.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Runtime.CompilerServices;

namespace Net.SF.Scuba.Smartcards
{
	/// <summary>
	/// Wraps all APDUs through another card service, see
	/// <seealso cref="IAPDUWrapper"/>.
	/// </summary>
	[global::Android.Runtime.Register("net/sf/scuba/smartcards/WrappingCardService", DoNotGenerateAcw=true)]
	public class WrappingCardService : global::Net.SF.Scuba.Smartcards.CardService
	{
		/// <summary>
		/// This is the JNI class handle for WrappingCardService. It hides CardService's class_ref
		/// so that this class is resolved.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Every forwarding member resolves its Java method through this table, under
		/// net/sf/scuba/smartcards/WrappingCardService.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// This is the Java class that marks this binding layer for the virtual-versus-non-virtual
		/// dispatch checks.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// If the runtime type of an object differs from this type, it is a C# subclass, and base
		/// calls must not loop back into its overrides.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This wraps an existing Java WrappingCardService without creating a new one, with
		/// ownership set by transfer.
		/// </summary>
		protected WrappingCardService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// This constructor creates the Java WrappingCardService around the given service and
		/// wrapper. The base call passes IntPtr.Zero so that the object starts unattached.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='WrappingCardService']/constructor[@name='WrappingCardService' and count(parameter)=2 and parameter[1][@type='net.sf.scuba.smartcards.CardService'] and parameter[2][@type='net.sf.scuba.smartcards.APDUWrapper']]"
		[Register (".ctor", "(Lnet/sf/scuba/smartcards/CardService;Lnet/sf/scuba/smartcards/APDUWrapper;)V", "")]
		public unsafe WrappingCardService (global::Net.SF.Scuba.Smartcards.CardService? service, global::Net.SF.Scuba.Smartcards.IAPDUWrapper? wrapper) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached after base construction, the method returns
			// early, so that no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// This is the JNI signature of the Java constructor that takes a CardService and an
			// APDUWrapper.
			const string __id = "(Lnet/sf/scuba/smartcards/CardService;Lnet/sf/scuba/smartcards/APDUWrapper;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null service is passed to Java as a null reference, and otherwise its existing
				// JNI handle is passed.
				__args [0] = new JniArgumentValue (service == null ? IntPtr.Zero : ((global::Java.Lang.Object) service).Handle);
				// The wrapper is typed as an interface, so it is cast to Java.Lang.Object to reach
				// its handle. A wrapper that is not a Java.Lang.Object throws InvalidCastException
				// here.
				__args [1] = new JniArgumentValue (wrapper == null ? IntPtr.Zero : ((global::Java.Lang.Object) wrapper).Handle);
				// Passing this.GetType() lets a C# subclass get a Java instance that matches the
				// subclass.
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// The new local reference is handed to this wrapper before FinishCreateInstance,
				// which needs the handle to be set.
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// The service and wrapper stay reachable until the JNI call has finished, so their
				// handles are not released while Java is still using them.
				global::System.GC.KeepAlive (service);
				global::System.GC.KeepAlive (wrapper);
			}
		}

		/// <summary>
		/// This delegate is cached for the isEnabled connector and stays null until first
		/// requested.
		/// </summary>
		static Delegate? cb_isEnabled;
#pragma warning disable 0169
		static Delegate GetIsEnabledHandler ()
		{
			if (cb_isEnabled == null)
				cb_isEnabled = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsEnabled);
			return cb_isEnabled;
		}

		/// <summary>
		/// Java enters here to run a C# override of IsEnabled. The receiver is resolved without
		/// taking over Java's reference.
		/// </summary>
		static bool n_IsEnabled (IntPtr jnienv, IntPtr native__this)
		{
			Net.SF.Scuba.Smartcards.WrappingCardService __this = global::Java.Lang.Object.GetObject<Net.SF.Scuba.Smartcards.WrappingCardService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsEnabled;
		}
#pragma warning restore 0169

		/// <summary>
		/// The property is virtual, so a C# subclass can override it, and Java reaches that
		/// override through GetIsEnabledHandler.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		public virtual unsafe bool IsEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='WrappingCardService']/method[@name='isEnabled' and count(parameter)=0]"
			[Register ("isEnabled", "()Z", "GetIsEnabledHandler")]
			get {
				const string __id = "isEnabled.()Z";
			
				// InvokeVirtualBooleanMethod compares the runtime type with ThresholdType. A
				// subclass calling base therefore reaches the Java body non-virtually instead of
				// recursing into its own override.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// This delegate is cached for the isOpen connector and is built lazily on first request.
		/// </summary>
		static Delegate? cb_isOpen;
#pragma warning disable 0169
		static Delegate GetIsOpenHandler ()
		{
			if (cb_isOpen == null)
				cb_isOpen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsOpen);
			return cb_isOpen;
		}

		/// <summary>
		/// This is the Java-to-C# entry for isOpen, which returns the managed property value as a
		/// JNI boolean.
		/// </summary>
		static bool n_IsOpen (IntPtr jnienv, IntPtr native__this)
		{
			Net.SF.Scuba.Smartcards.WrappingCardService __this = global::Java.Lang.Object.GetObject<Net.SF.Scuba.Smartcards.WrappingCardService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return __this.IsOpen;
		}
#pragma warning restore 0169

		/// <summary>
		/// IsOpen overrides CardService and forwards to Java isOpen() on this class.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		public override unsafe bool IsOpen {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.sf.scuba.smartcards']/class[@name='WrappingCardService']/method[@name='isOpen' and count(parameter)=0]"
			[Register ("isOpen", "()Z", "GetIsOpenHandler")]
			get {
				const string __id = "isOpen.()Z";
			
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// This delegate is cached for the close connector. Its _JniMarshal_PP_V shape returns
		/// nothing.
		/// </summary>
		static Delegate? cb_close;
#pragma warning disable 0169
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
			return cb_close;
		}

		/// <summary>
		/// This is the Java-to-C# entry for close, which runs the managed Close on the resolved
		/// receiver.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			Net.SF.Scuba.Smartcards.WrappingCardService __this = global::Java.Lang.Object.GetObject<Net.SF.Scuba.Smartcards.WrappingCardService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Close ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Close forwards to Java close(), with the same virtual or non-virtual choice as the other
		/// members.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		[Register ("close", "()V", "GetCloseHandler")]
		public override unsafe void Close ()
		{
			const string __id = "close.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// This delegate is cached for the disable connector and is built on first request.
		/// </summary>
		static Delegate? cb_disable;
#pragma warning disable 0169
		static Delegate GetDisableHandler ()
		{
			if (cb_disable == null)
				cb_disable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Disable);
			return cb_disable;
		}

		/// <summary>
		/// This is the Java-to-C# entry for disable, which calls the managed Disable.
		/// </summary>
		static void n_Disable (IntPtr jnienv, IntPtr native__this)
		{
			Net.SF.Scuba.Smartcards.WrappingCardService __this = global::Java.Lang.Object.GetObject<Net.SF.Scuba.Smartcards.WrappingCardService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Disable ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Disable is virtual here, so a C# subclass can replace it, and Java reaches the
		/// replacement through GetDisableHandler.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		[Register ("disable", "()V", "GetDisableHandler")]
		public virtual unsafe void Disable ()
		{
			const string __id = "disable.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// This delegate is cached for the enable connector and is built on first request.
		/// </summary>
		static Delegate? cb_enable;
#pragma warning disable 0169
		static Delegate GetEnableHandler ()
		{
			if (cb_enable == null)
				cb_enable = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Enable);
			return cb_enable;
		}

		/// <summary>
		/// This is the Java-to-C# entry for enable, which calls the managed Enable.
		/// </summary>
		static void n_Enable (IntPtr jnienv, IntPtr native__this)
		{
			Net.SF.Scuba.Smartcards.WrappingCardService __this = global::Java.Lang.Object.GetObject<Net.SF.Scuba.Smartcards.WrappingCardService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Enable ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Enable is virtual and forwards to Java enable() unless a C# subclass overrides it.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		[Register ("enable", "()V", "GetEnableHandler")]
		public virtual unsafe void Enable ()
		{
			const string __id = "enable.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// This delegate is cached for the getATR connector, whose result is a Java object
		/// reference.
		/// </summary>
		static Delegate? cb_getATR;
#pragma warning disable 0169
		static Delegate GetGetATRHandler ()
		{
			if (cb_getATR == null)
				cb_getATR = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetATR);
			return cb_getATR;
		}

		/// <summary>
		/// This is the Java-to-C# entry for getATR. The managed byte array is turned into a new
		/// Java byte[] and returned as a local reference.
		/// </summary>
		static IntPtr n_GetATR (IntPtr jnienv, IntPtr native__this)
		{
			Net.SF.Scuba.Smartcards.WrappingCardService __this = global::Java.Lang.Object.GetObject<Net.SF.Scuba.Smartcards.WrappingCardService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewArray (__this.GetATR ());
		}
#pragma warning restore 0169

		/// <summary>
		/// GetATR forwards to Java getATR() and converts the Java byte[] it gets back.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		[Register ("getATR", "()[B", "GetGetATRHandler")]
		public override unsafe byte[] GetATR ()
		{
			const string __id = "getATR.()[B";
		
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray takes over the returned array reference and builds a byte[] from the Java
			// array's contents.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// This delegate is cached for the open connector and is built on first request.
		/// </summary>
		static Delegate? cb_open;
#pragma warning disable 0169
		static Delegate GetOpenHandler ()
		{
			if (cb_open == null)
				cb_open = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Open);
			return cb_open;
		}

		/// <summary>
		/// This is the Java-to-C# entry for open, which calls the managed Open.
		/// </summary>
		static void n_Open (IntPtr jnienv, IntPtr native__this)
		{
			Net.SF.Scuba.Smartcards.WrappingCardService __this = global::Java.Lang.Object.GetObject<Net.SF.Scuba.Smartcards.WrappingCardService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.Open ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Open overrides CardService and forwards to Java open() on this object.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		[Register ("open", "()V", "GetOpenHandler")]
		public override unsafe void Open ()
		{
			const string __id = "open.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// This delegate is cached for the transmit connector. Its name carries the parameter type,
		/// so that it stays distinct from any other transmit overload.
		/// </summary>
		static Delegate? cb_transmit_Lnet_sf_scuba_smartcards_CommandAPDU_;
#pragma warning disable 0169
		static Delegate GetTransmit_Lnet_sf_scuba_smartcards_CommandAPDU_Handler ()
		{
			if (cb_transmit_Lnet_sf_scuba_smartcards_CommandAPDU_ == null)
				cb_transmit_Lnet_sf_scuba_smartcards_CommandAPDU_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Transmit_Lnet_sf_scuba_smartcards_CommandAPDU_);
			return cb_transmit_Lnet_sf_scuba_smartcards_CommandAPDU_;
		}

		/// <summary>
		/// Java enters here to run a C# Transmit. native_capdu is the Java CommandAPDU argument.
		/// </summary>
		static IntPtr n_Transmit_Lnet_sf_scuba_smartcards_CommandAPDU_ (IntPtr jnienv, IntPtr native__this, IntPtr native_capdu)
		{
			Net.SF.Scuba.Smartcards.WrappingCardService __this = global::Java.Lang.Object.GetObject<Net.SF.Scuba.Smartcards.WrappingCardService> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The argument is wrapped with DoNotTransfer because Java owns it, and the result may
			// be null when Java passes null.
			Net.SF.Scuba.Smartcards.CommandAPDU? capdu = global::Java.Lang.Object.GetObject<Net.SF.Scuba.Smartcards.CommandAPDU> (native_capdu, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a local reference to the ResponseAPDU returned by the
			// managed Transmit.
			return JNIEnv.ToLocalJniHandle (__this.Transmit (capdu));
		}
#pragma warning restore 0169

		/// <summary>
		/// Transmit sends one command APDU through Java transmit and wraps the ResponseAPDU it
		/// returns.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2026", Justification = "XABT triggers this, but is aware of it and has ensured that this won't be an issue")]
		[Register ("transmit", "(Lnet/sf/scuba/smartcards/CommandAPDU;)Lnet/sf/scuba/smartcards/ResponseAPDU;", "GetTransmit_Lnet_sf_scuba_smartcards_CommandAPDU_Handler")]
		public override unsafe global::Net.SF.Scuba.Smartcards.ResponseAPDU Transmit (global::Net.SF.Scuba.Smartcards.CommandAPDU? capdu)
		{
			const string __id = "transmit.(Lnet/sf/scuba/smartcards/CommandAPDU;)Lnet/sf/scuba/smartcards/ResponseAPDU;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null command is passed to Java as a null reference.
				__args [0] = new JniArgumentValue (capdu == null ? IntPtr.Zero : ((global::Java.Lang.Object) capdu).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// The returned ResponseAPDU local reference is handed to the wrapper with
				// TransferLocalRef.
				return global::Java.Lang.Object.GetObject<Net.SF.Scuba.Smartcards.ResponseAPDU> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// The command stays reachable until the Java call has finished, so its handle
				// remains valid during transmit.
				global::System.GC.KeepAlive (capdu);
			}
		}

		/// <summary>
		/// This table is shared by all members. It caches constructor and method lookups by the id
		/// strings above, and as a static readonly field it exists before any member runs.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute ("Trimming", "IL2064:Reflection usage is incompatible with trimming for generic parameters of arguments passed into the called method. If the generic argument is annotated with 'DynamicallyAccessedMembersAttribute', the M:Java.Interop.JniPeerMembers.XAPeerMembers.ManagedPeerType property is not compatible. When ManagedPeerType's PublicParameterlessConstructor param is set to Constructible, it cannot guarantee that the ctor isn't linker trimmed. Provide the correct constraint to XAPeerMembers constructor's ManagedPeerType param.", Justification = "DTFP passes in a definite type to which is Constructible")]
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/sf/scuba/smartcards/WrappingCardService", typeof (global::Net.SF.Scuba.Smartcards.WrappingCardService));
	}
}

/*
 * Wraps a Java frame object so .NET code can build frames through static factories, read the
 * frame's flags, opcode and payload, and change them through chainable setters. Every member
 * forwards over JNI, naming its Java method by a "name.signature" string that _members resolves
 * against the Java class. Calls from .NET go through InstanceMethods or StaticMethods. The reverse
 * path runs from Java into a static n_ method, reached through a cb_ delegate that a Get...Handler
 * method builds on first request; it serves managed subclasses that override a virtual member.
 * Arguments become JNI references before each call and are released afterwards, while returned
 * references are wrapped or converted and then released.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Websocket {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketFrame']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/websocket/WebSocketFrame", DoNotGenerateAcw=true)]
	public class WebSocketFrame : global::Java.Lang.Object {
		/// <summary>
		/// Binds the Java class name to this managed type, and every lookup and call in the class
		/// goes through it. Each "name.signature" string below must match a Java method exactly, or
		/// that method cannot be found when it is first called.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/websocket/WebSocketFrame", typeof (WebSocketFrame));

		/// <summary>
		/// One cached callback per overridable Java method. Each field stays null until its
		/// Get...Handler method first runs, and is returned as is on later requests.
		/// </summary>
		static Delegate cb_getCloseCode;
		static Delegate cb_getCloseReason;
		static Delegate cb_getFin;
		static Delegate cb_hasPayload;
		static Delegate cb_isBinaryFrame;
		static Delegate cb_isCloseFrame;
		static Delegate cb_isContinuationFrame;
		static Delegate cb_isControlFrame;
		static Delegate cb_isDataFrame;
		static Delegate cb_isPingFrame;
		static Delegate cb_isPongFrame;
		static Delegate cb_isTextFrame;
		static Delegate cb_getOpcode;
		static Delegate cb_getPayloadLength;
		static Delegate cb_getPayloadText;
		static Delegate cb_getRsv1;
		static Delegate cb_getRsv2;
		static Delegate cb_getRsv3;
		static Delegate cb_getPayload;
		/// <summary>
		/// The suffix spells out the JNI parameter types, so that overloads such as the two
		/// setPayload variants keep separate callbacks.
		/// </summary>
		static Delegate cb_setCloseFramePayload_ILjava_lang_String_;
		static Delegate cb_setFin_Z;
		static Delegate cb_setOpcode_I;
		static Delegate cb_setPayload_arrayB;
		static Delegate cb_setPayload_Ljava_lang_String_;
		static Delegate cb_setRsv1_Z;
		static Delegate cb_setRsv2_Z;
		static Delegate cb_setRsv3_Z;

		/// <summary>
		/// Raw handle of the Java class reference that _members owns. It is not a new reference, so
		/// callers must not delete it.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Hands the base Java.Lang.Object machinery this class's member cache instead of a base
		/// class cache.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType mark where this binding stops. When the runtime object
		/// is a managed subclass, the InvokeVirtual calls use them to call this class's Java code
		/// non-virtually, so an override that calls base does not loop back into itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java object, for instance when a GetObject
		/// call below meets a frame with no managed peer yet; transfer says whether the wrapper
		/// takes over the reference.
		/// </summary>
		protected WebSocketFrame (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Some people want to be able to create this in .NET
		[Register (".ctor", "()V", "")]
		public unsafe WebSocketFrame () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the runtime bound a Java instance to this object before
			// the body ran, as when Java created the object first. Returning here avoids creating
			// a second Java object.
			if (Handle != IntPtr.Zero)
				return;

			// "()V" selects the Java constructor that takes no arguments and returns nothing.
			const string __id = "()V";
			// Passing GetType() instead of WebSocketFrame lets a managed subclass allocate its own
			// Java counterpart, so Java calls on it can reach the subclass overrides.
			JniObjectReference __o = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			// TransferLocalRef lets the wrapper take over the new local reference, so it is not
			// deleted here. The handle must be set before FinishCreateInstance runs.
			SetHandle(__o.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor on the object allocated above. Until this call the Java
			// side is not initialised.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// The Register attribute on CloseCode names this method. It wraps n_GetCloseCode with
		/// JNINativeWrapper.CreateDelegate so that managed exceptions are handled at the JNI
		/// boundary, then caches the result in cb_getCloseCode.
		/// </summary>
		static Delegate GetGetCloseCodeHandler ()
		{
			if (cb_getCloseCode == null)
				cb_getCloseCode = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetCloseCode));
			return cb_getCloseCode;
		}

		/// <summary>
		/// Entry point when Java calls getCloseCode on a managed subclass. native__this is the
		/// caller's local reference, so DoNotTransfer leaves its release to Java.
		/// </summary>
		static int n_GetCloseCode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<WebSocketFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reading the property dispatches virtually, so a subclass override supplies the value
			// returned to Java.
			return __this.CloseCode;
		}

		/// <summary>
		/// "()I" means no arguments and an int result. Each read is a fresh JNI call, and nothing
		/// is cached on the managed side.
		/// </summary>
		public virtual unsafe int CloseCode {
			[Register ("getCloseCode", "()I", "GetGetCloseCodeHandler")]
			get {
				const string __id = "getCloseCode.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		static Delegate GetGetCloseReasonHandler ()
		{
			if (cb_getCloseReason == null)
				cb_getCloseReason = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetCloseReason));
			return cb_getCloseReason;
		}

		/// <summary>
		/// Converts the managed reason back into a Java string for the Java caller.
		/// </summary>
		static IntPtr n_GetCloseReason (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<WebSocketFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates a new Java string reference that becomes the native return value.
			return JNIEnv.NewString (__this.CloseReason);
		}

		public virtual unsafe string CloseReason {
			[Register ("getCloseReason", "()Ljava/lang/String;", "GetGetCloseReasonHandler")]
			get {
				const string __id = "getCloseReason.()Ljava/lang/String;";
				// The call returns a local reference that has to be released once it has been
				// read.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef makes GetString release that local reference after it builds
				// the .NET string, so repeated reads do not pile up references.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetGetFinHandler ()
		{
			if (cb_getFin == null)
				cb_getFin = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_GetFin));
			return cb_getFin;
		}

		/// <summary>
		/// Same entry pattern as n_GetCloseCode. The bool result goes back to Java as a JNI
		/// boolean.
		/// </summary>
		static bool n_GetFin (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<WebSocketFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Fin;
		}

		/// <summary>
		/// "()Z" is a method with no arguments that returns a Java boolean.
		/// </summary>
		public virtual unsafe bool Fin {
			[Register ("getFin", "()Z", "GetGetFinHandler")]
			get {
				const string __id = "getFin.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate GetHasPayloadHandler ()
		{
			if (cb_hasPayload == null)
				cb_hasPayload = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_HasPayload));
			return cb_hasPayload;
		}

		/// <summary>
		/// Reached only through the cb_hasPayload delegate that GetHasPayloadHandler builds, once
		/// Java dispatches hasPayload to a managed override.
		/// </summary>
		static bool n_HasPayload (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<WebSocketFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.HasPayload;
		}

		/// <summary>
		/// The answer is computed by Java's hasPayload. This getter only forwards the call and adds
		/// no check of its own.
		/// </summary>
		public virtual unsafe bool HasPayload {
			[Register ("hasPayload", "()Z", "GetHasPayloadHandler")]
			get {
				const string __id = "hasPayload.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Built lazily like the other handlers, and used only when the runtime registers a managed
		/// override of isBinaryFrame.
		/// </summary>
		static Delegate GetIsBinaryFrameHandler ()
		{
			if (cb_isBinaryFrame == null)
				cb_isBinaryFrame = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsBinaryFrame));
			return cb_isBinaryFrame;
		}

		static bool n_IsBinaryFrame (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<WebSocketFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsBinaryFrame;
		}

		/// <summary>
		/// Like the other Is... properties, this asks Java on every read, so its value follows any
		/// changes the Java object makes to its own state.
		/// </summary>
		public virtual unsafe bool IsBinaryFrame {
			[Register ("isBinaryFrame", "()Z", "GetIsBinaryFrameHandler")]
			get {
				const string __id = "isBinaryFrame.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Returns the cached delegate for isCloseFrame, creating it on the first call.
		/// </summary>
		static Delegate GetIsCloseFrameHandler ()
		{
			if (cb_isCloseFrame == null)
				cb_isCloseFrame = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsCloseFrame));
			return cb_isCloseFrame;
		}

		static bool n_IsCloseFrame (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<WebSocketFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsCloseFrame;
		}

		/// <summary>
		/// Forwards to Java's isCloseFrame. CloseCode and CloseReason are separate JNI calls and
		/// are not read here.
		/// </summary>
		public virtual unsafe bool IsCloseFrame {
			[Register ("isCloseFrame", "()Z", "GetIsCloseFrameHandler")]
			get {
				const string __id = "isCloseFrame.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Connector for isContinuationFrame overrides, with the same lazy caching as the others.
		/// </summary>
		static Delegate GetIsContinuationFrameHandler ()
		{
			if (cb_isContinuationFrame == null)
				cb_isContinuationFrame = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsContinuationFrame));
			return cb_isContinuationFrame;
		}

		static bool n_IsContinuationFrame (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<WebSocketFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsContinuationFrame;
		}

		/// <summary>
		/// Result of Java's isContinuationFrame, with no managed-side logic.
		/// </summary>
		public virtual unsafe bool IsContinuationFrame {
			[Register ("isContinuationFrame", "()Z", "GetIsContinuationFrameHandler")]
			get {
				const string __id = "isContinuationFrame.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Connector for the isControlFrame callback.
		/// </summary>
		static Delegate GetIsControlFrameHandler ()
		{
			if (cb_isControlFrame == null)
				cb_isControlFrame = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsControlFrame));
			return cb_isControlFrame;
		}

		static bool n_IsControlFrame (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<WebSocketFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsControlFrame;
		}

		/// <summary>
		/// Java decides the result. The managed side does not derive it from IsPingFrame,
		/// IsPongFrame or IsCloseFrame.
		/// </summary>
		public virtual unsafe bool IsControlFrame {
			[Register ("isControlFrame", "()Z", "GetIsControlFrameHandler")]
			get {
				const string __id = "isControlFrame.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Connector for the isDataFrame callback.
		/// </summary>
		static Delegate GetIsDataFrameHandler ()
		{
			if (cb_isDataFrame == null)
				cb_isDataFrame = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsDataFrame));
			return cb_isDataFrame;
		}

		static bool n_IsDataFrame (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<WebSocketFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsDataFrame;
		}

		/// <summary>
		/// Forwards to Java's isDataFrame. Java decides whether this and IsControlFrame agree.
		/// </summary>
		public virtual unsafe bool IsDataFrame {
			[Register ("isDataFrame", "()Z", "GetIsDataFrameHandler")]
			get {
				const string __id = "isDataFrame.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Connector for the isPingFrame callback.
		/// </summary>
		static Delegate GetIsPingFrameHandler ()
		{
			if (cb_isPingFrame == null)
				cb_isPingFrame = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsPingFrame));
			return cb_isPingFrame;
		}

		static bool n_IsPingFrame (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<WebSocketFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPingFrame;
		}

		/// <summary>
		/// Forwards to Java's isPingFrame through a virtual JNI call.
		/// </summary>
		public virtual unsafe bool IsPingFrame {
			[Register ("isPingFrame", "()Z", "GetIsPingFrameHandler")]
			get {
				const string __id = "isPingFrame.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Connector for the isPongFrame callback.
		/// </summary>
		static Delegate GetIsPongFrameHandler ()
		{
			if (cb_isPongFrame == null)
				cb_isPongFrame = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsPongFrame));
			return cb_isPongFrame;
		}

		static bool n_IsPongFrame (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<WebSocketFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPongFrame;
		}

		/// <summary>
		/// Forwards to Java's isPongFrame through a virtual JNI call.
		/// </summary>
		public virtual unsafe bool IsPongFrame {
			[Register ("isPongFrame", "()Z", "GetIsPongFrameHandler")]
			get {
				const string __id = "isPongFrame.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Connector for the isTextFrame callback, the last of the boolean type queries.
		/// </summary>
		static Delegate GetIsTextFrameHandler ()
		{
			if (cb_isTextFrame == null)
				cb_isTextFrame = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_IsTextFrame));
			return cb_isTextFrame;
		}

		static bool n_IsTextFrame (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<WebSocketFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsTextFrame;
		}

		/// <summary>
		/// Forwards to Java's isTextFrame. PayloadText is a separate call and can be read whatever
		/// this returns.
		/// </summary>
		public virtual unsafe bool IsTextFrame {
			[Register ("isTextFrame", "()Z", "GetIsTextFrameHandler")]
			get {
				const string __id = "isTextFrame.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Connector for getOpcode overrides. The delegate type _JniMarshal_PP_I matches the
		/// int-returning signature.
		/// </summary>
		static Delegate GetGetOpcodeHandler ()
		{
			if (cb_getOpcode == null)
				cb_getOpcode = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetOpcode));
			return cb_getOpcode;
		}

		static int n_GetOpcode (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<WebSocketFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Opcode;
		}

		/// <summary>
		/// The raw int from Java's getOpcode. This getter keeps no range or meaning of its own.
		/// </summary>
		public virtual unsafe int Opcode {
			[Register ("getOpcode", "()I", "GetGetOpcodeHandler")]
			get {
				const string __id = "getOpcode.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		/// <summary>
		/// Connector for getPayloadLength overrides.
		/// </summary>
		static Delegate GetGetPayloadLengthHandler ()
		{
			if (cb_getPayloadLength == null)
				cb_getPayloadLength = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_I (n_GetPayloadLength));
			return cb_getPayloadLength;
		}

		static int n_GetPayloadLength (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<WebSocketFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.PayloadLength;
		}

		/// <summary>
		/// Asks Java for the length without copying the payload, which GetPayload would do.
		/// </summary>
		public virtual unsafe int PayloadLength {
			[Register ("getPayloadLength", "()I", "GetGetPayloadLengthHandler")]
			get {
				const string __id = "getPayloadLength.()I";
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
			}
		}

		static Delegate GetGetPayloadTextHandler ()
		{
			if (cb_getPayloadText == null)
				cb_getPayloadText = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPayloadText));
			return cb_getPayloadText;
		}

		/// <summary>
		/// Converts the override's string result into a new Java string reference for the caller.
		/// </summary>
		static IntPtr n_GetPayloadText (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<WebSocketFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.PayloadText);
		}

		/// <summary>
		/// Like CloseReason, the returned local reference is turned into a .NET string and released
		/// in a single step.
		/// </summary>
		public virtual unsafe string PayloadText {
			[Register ("getPayloadText", "()Ljava/lang/String;", "GetGetPayloadTextHandler")]
			get {
				const string __id = "getPayloadText.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Connectors for the three rsv flags follow the same lazy pattern as getFin.
		/// </summary>
		static Delegate GetGetRsv1Handler ()
		{
			if (cb_getRsv1 == null)
				cb_getRsv1 = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_GetRsv1));
			return cb_getRsv1;
		}

		static bool n_GetRsv1 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<WebSocketFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Rsv1;
		}

		/// <summary>
		/// The Rsv1, Rsv2 and Rsv3 getters each make their own JNI call, so reading all three costs
		/// three crossings.
		/// </summary>
		public virtual unsafe bool Rsv1 {
			[Register ("getRsv1", "()Z", "GetGetRsv1Handler")]
			get {
				const string __id = "getRsv1.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate GetGetRsv2Handler ()
		{
			if (cb_getRsv2 == null)
				cb_getRsv2 = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_GetRsv2));
			return cb_getRsv2;
		}

		static bool n_GetRsv2 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<WebSocketFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Rsv2;
		}

		public virtual unsafe bool Rsv2 {
			[Register ("getRsv2", "()Z", "GetGetRsv2Handler")]
			get {
				const string __id = "getRsv2.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate GetGetRsv3Handler ()
		{
			if (cb_getRsv3 == null)
				cb_getRsv3 = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_Z (n_GetRsv3));
			return cb_getRsv3;
		}

		static bool n_GetRsv3 (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<WebSocketFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Rsv3;
		}

		public virtual unsafe bool Rsv3 {
			[Register ("getRsv3", "()Z", "GetGetRsv3Handler")]
			get {
				const string __id = "getRsv3.()Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
		}

		/// <summary>
		/// Static factory. Java builds and returns the frame, and the result is wrapped for .NET.
		/// </summary>
		[Register ("createBinaryFrame", "([B)Lcom/melnodex/onboarding/websocket/WebSocketFrame;", "")]
		public static unsafe WebSocketFrame CreateBinaryFrame (byte[] payload)
		{
			const string __id = "createBinaryFrame.([B)Lcom/melnodex/onboarding/websocket/WebSocketFrame;";
			// Copies the managed bytes into a new Java byte array and returns a local reference to
			// it.
			IntPtr native_payload = JNIEnv.NewArray (payload);
			try {
				// The argument block lives on the stack and is valid only while this method runs.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_payload);
				// Static invocation needs no instance. The result is a local reference to the Java
				// frame.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// GetObject returns the existing managed peer if the Java object has one, and
				// otherwise wraps it through the protected constructor. TransferLocalRef hands
				// over the reference.
				return global::Java.Lang.Object.GetObject<WebSocketFrame> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// With a null payload there is no Java array, so nothing is copied back or
				// deleted.
				if (payload != null) {
					// Copies the Java array back into payload, so any writes Java made to it show
					// up in the caller's array.
					JNIEnv.CopyArray (native_payload, payload);
					JNIEnv.DeleteLocalRef (native_payload);
				}
				// Keeps payload reachable until the copy-back above has finished.
				global::System.GC.KeepAlive (payload);
			}
		}

		[Register ("createCloseFrame", "()Lcom/melnodex/onboarding/websocket/WebSocketFrame;", "")]
		public static unsafe WebSocketFrame CreateCloseFrame ()
		{
			// The zero-argument overload, resolved by its own signature string.
			const string __id = "createCloseFrame.()Lcom/melnodex/onboarding/websocket/WebSocketFrame;";
			// A null argument pointer is passed because the Java method takes no parameters.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<WebSocketFrame> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("createCloseFrame", "(I)Lcom/melnodex/onboarding/websocket/WebSocketFrame;", "")]
		public static unsafe WebSocketFrame CreateCloseFrame (int closeCode)
		{
			// This overload differs from its neighbours only by the "(I)" signature, which selects
			// the Java overload that takes an int.
			const string __id = "createCloseFrame.(I)Lcom/melnodex/onboarding/websocket/WebSocketFrame;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// closeCode is passed as a JNI int with no range check on the managed side.
			__args [0] = new JniArgumentValue (closeCode);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<WebSocketFrame> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("createCloseFrame", "(ILjava/lang/String;)Lcom/melnodex/onboarding/websocket/WebSocketFrame;", "")]
		public static unsafe WebSocketFrame CreateCloseFrame (int closeCode, string reason)
		{
			const string __id = "createCloseFrame.(ILjava/lang/String;)Lcom/melnodex/onboarding/websocket/WebSocketFrame;";
			// Turns the reason into a local Java string reference, which the finally block
			// releases.
			IntPtr native_reason = JNIEnv.NewString (reason);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (closeCode);
				__args [1] = new JniArgumentValue (native_reason);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<WebSocketFrame> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java call throws, so the reason string's reference is always
				// released.
				JNIEnv.DeleteLocalRef (native_reason);
			}
		}

		/// <summary>
		/// No-payload variant of the continuation factory.
		/// </summary>
		[Register ("createContinuationFrame", "()Lcom/melnodex/onboarding/websocket/WebSocketFrame;", "")]
		public static unsafe WebSocketFrame CreateContinuationFrame ()
		{
			const string __id = "createContinuationFrame.()Lcom/melnodex/onboarding/websocket/WebSocketFrame;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<WebSocketFrame> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("createContinuationFrame", "([B)Lcom/melnodex/onboarding/websocket/WebSocketFrame;", "")]
		public static unsafe WebSocketFrame CreateContinuationFrame (byte[] payload)
		{
			const string __id = "createContinuationFrame.([B)Lcom/melnodex/onboarding/websocket/WebSocketFrame;";
			// Same round trip as CreateBinaryFrame: copy in, call Java, copy back, release.
			IntPtr native_payload = JNIEnv.NewArray (payload);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_payload);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<WebSocketFrame> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (payload != null) {
					JNIEnv.CopyArray (native_payload, payload);
					JNIEnv.DeleteLocalRef (native_payload);
				}
				// Keeps the caller's array alive until the copy-back has finished.
				global::System.GC.KeepAlive (payload);
			}
		}

		[Register ("createContinuationFrame", "(Ljava/lang/String;)Lcom/melnodex/onboarding/websocket/WebSocketFrame;", "")]
		public static unsafe WebSocketFrame CreateContinuationFrame (string payload)
		{
			const string __id = "createContinuationFrame.(Ljava/lang/String;)Lcom/melnodex/onboarding/websocket/WebSocketFrame;";
			// The string overload converts text only and does no copy-back, unlike the byte[]
			// overload above.
			IntPtr native_payload = JNIEnv.NewString (payload);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_payload);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<WebSocketFrame> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the payload string reference, even if the call failed.
				JNIEnv.DeleteLocalRef (native_payload);
			}
		}

		/// <summary>
		/// Ping factory with no payload.
		/// </summary>
		[Register ("createPingFrame", "()Lcom/melnodex/onboarding/websocket/WebSocketFrame;", "")]
		public static unsafe WebSocketFrame CreatePingFrame ()
		{
			const string __id = "createPingFrame.()Lcom/melnodex/onboarding/websocket/WebSocketFrame;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<WebSocketFrame> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("createPingFrame", "([B)Lcom/melnodex/onboarding/websocket/WebSocketFrame;", "")]
		public static unsafe WebSocketFrame CreatePingFrame (byte[] payload)
		{
			const string __id = "createPingFrame.([B)Lcom/melnodex/onboarding/websocket/WebSocketFrame;";
			// Copies the ping bytes to Java. The Java array is copied back into payload after the
			// call.
			IntPtr native_payload = JNIEnv.NewArray (payload);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_payload);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<WebSocketFrame> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (payload != null) {
					JNIEnv.CopyArray (native_payload, payload);
					JNIEnv.DeleteLocalRef (native_payload);
				}
				global::System.GC.KeepAlive (payload);
			}
		}

		[Register ("createPingFrame", "(Ljava/lang/String;)Lcom/melnodex/onboarding/websocket/WebSocketFrame;", "")]
		public static unsafe WebSocketFrame CreatePingFrame (string payload)
		{
			const string __id = "createPingFrame.(Ljava/lang/String;)Lcom/melnodex/onboarding/websocket/WebSocketFrame;";
			// The text payload goes over as a Java string and is released in the finally block.
			IntPtr native_payload = JNIEnv.NewString (payload);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_payload);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<WebSocketFrame> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_payload);
			}
		}

		/// <summary>
		/// Pong factory with no payload.
		/// </summary>
		[Register ("createPongFrame", "()Lcom/melnodex/onboarding/websocket/WebSocketFrame;", "")]
		public static unsafe WebSocketFrame CreatePongFrame ()
		{
			const string __id = "createPongFrame.()Lcom/melnodex/onboarding/websocket/WebSocketFrame;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<WebSocketFrame> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("createPongFrame", "([B)Lcom/melnodex/onboarding/websocket/WebSocketFrame;", "")]
		public static unsafe WebSocketFrame CreatePongFrame (byte[] payload)
		{
			const string __id = "createPongFrame.([B)Lcom/melnodex/onboarding/websocket/WebSocketFrame;";
			// Same array round trip as the other byte[] factories.
			IntPtr native_payload = JNIEnv.NewArray (payload);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_payload);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<WebSocketFrame> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (payload != null) {
					JNIEnv.CopyArray (native_payload, payload);
					JNIEnv.DeleteLocalRef (native_payload);
				}
				global::System.GC.KeepAlive (payload);
			}
		}

		[Register ("createPongFrame", "(Ljava/lang/String;)Lcom/melnodex/onboarding/websocket/WebSocketFrame;", "")]
		public static unsafe WebSocketFrame CreatePongFrame (string payload)
		{
			const string __id = "createPongFrame.(Ljava/lang/String;)Lcom/melnodex/onboarding/websocket/WebSocketFrame;";
			// The text payload goes over as a Java string and is released once the call returns or
			// throws.
			IntPtr native_payload = JNIEnv.NewString (payload);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_payload);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<WebSocketFrame> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_payload);
			}
		}

		/// <summary>
		/// Text frames have only a string factory in this class. The other frame types also offer
		/// byte[] variants.
		/// </summary>
		[Register ("createTextFrame", "(Ljava/lang/String;)Lcom/melnodex/onboarding/websocket/WebSocketFrame;", "")]
		public static unsafe WebSocketFrame CreateTextFrame (string payload)
		{
			const string __id = "createTextFrame.(Ljava/lang/String;)Lcom/melnodex/onboarding/websocket/WebSocketFrame;";
			IntPtr native_payload = JNIEnv.NewString (payload);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_payload);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<WebSocketFrame> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the local string reference whether or not Java threw.
				JNIEnv.DeleteLocalRef (native_payload);
			}
		}

		/// <summary>
		/// Connector for getPayload overrides. The delegate returns an object reference, here a
		/// Java byte array.
		/// </summary>
		static Delegate GetGetPayloadHandler ()
		{
			if (cb_getPayload == null)
				cb_getPayload = JNINativeWrapper.CreateDelegate (new _JniMarshal_PP_L (n_GetPayload));
			return cb_getPayload;
		}

		static IntPtr n_GetPayload (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<WebSocketFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the override's byte[] into a new Java array, which becomes the native return
			// value.
			return JNIEnv.NewArray (__this.GetPayload ());
		}

		/// <summary>
		/// This is a method, not a property. Each call makes a JNI call and returns a new managed
		/// array, so callers that need it repeatedly should keep the result.
		/// </summary>
		[Register ("getPayload", "()[B", "GetGetPayloadHandler")]
		public virtual unsafe byte[] GetPayload ()
		{
			const string __id = "getPayload.()[B";
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
			// GetArray builds a managed byte[] from the Java array and, through TransferLocalRef,
			// releases the local reference. A null Java array yields null.
			return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Connector for setCloseFramePayload overrides. The suffix ILjava_lang_String_ stands for
		/// the (int, String) parameters.
		/// </summary>
		static Delegate GetSetCloseFramePayload_ILjava_lang_String_Handler ()
		{
			if (cb_setCloseFramePayload_ILjava_lang_String_ == null)
				cb_setCloseFramePayload_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPIL_L (n_SetCloseFramePayload_ILjava_lang_String_));
			return cb_setCloseFramePayload_ILjava_lang_String_;
		}

		static IntPtr n_SetCloseFramePayload_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int closeCode, IntPtr native_reason)
		{
			var __this = global::Java.Lang.Object.GetObject<WebSocketFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java caller owns native_reason, so it is read with DoNotTransfer and not
			// released here.
			var reason = JNIEnv.GetString (native_reason, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to whatever frame the override
			// returns.
			return JNIEnv.ToLocalJniHandle (__this.SetCloseFramePayload (closeCode, reason));
		}

		/// <summary>
		/// Returns a frame so calls can be chained. If Java returns this same object, GetObject
		/// gives back the current managed instance.
		/// </summary>
		[Register ("setCloseFramePayload", "(ILjava/lang/String;)Lcom/melnodex/onboarding/websocket/WebSocketFrame;", "GetSetCloseFramePayload_ILjava_lang_String_Handler")]
		public virtual unsafe WebSocketFrame SetCloseFramePayload (int closeCode, string reason)
		{
			const string __id = "setCloseFramePayload.(ILjava/lang/String;)Lcom/melnodex/onboarding/websocket/WebSocketFrame;";
			// The reason string's reference is released in the finally block after the call.
			IntPtr native_reason = JNIEnv.NewString (reason);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (closeCode);
				__args [1] = new JniArgumentValue (native_reason);
				// A virtual call, so a Java subclass implementation of setCloseFramePayload takes
				// effect.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<WebSocketFrame> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_reason);
			}
		}

		static Delegate GetSetFin_ZHandler ()
		{
			if (cb_setFin_Z == null)
				cb_setFin_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_L (n_SetFin_Z));
			return cb_setFin_Z;
		}

		/// <summary>
		/// Entry point for Java calls to setFin on a managed override. The bool arrives already
		/// converted from a JNI boolean.
		/// </summary>
		static IntPtr n_SetFin_Z (IntPtr jnienv, IntPtr native__this, bool fin)
		{
			var __this = global::Java.Lang.Object.GetObject<WebSocketFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetFin (fin));
		}

		/// <summary>
		/// Chainable setter: the value goes to Java, and the frame Java returns is wrapped for the
		/// next call in the chain.
		/// </summary>
		[Register ("setFin", "(Z)Lcom/melnodex/onboarding/websocket/WebSocketFrame;", "GetSetFin_ZHandler")]
		public virtual unsafe WebSocketFrame SetFin (bool fin)
		{
			const string __id = "setFin.(Z)Lcom/melnodex/onboarding/websocket/WebSocketFrame;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (fin);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// The returned reference is wrapped with TransferLocalRef, so no local reference is
			// left behind.
			return global::Java.Lang.Object.GetObject<WebSocketFrame> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetSetOpcode_IHandler ()
		{
			if (cb_setOpcode_I == null)
				cb_setOpcode_I = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPI_L (n_SetOpcode_I));
			return cb_setOpcode_I;
		}

		/// <summary>
		/// Forwards the int opcode to the managed SetOpcode, then returns its frame to Java as a
		/// new local reference.
		/// </summary>
		static IntPtr n_SetOpcode_I (IntPtr jnienv, IntPtr native__this, int opcode)
		{
			var __this = global::Java.Lang.Object.GetObject<WebSocketFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetOpcode (opcode));
		}

		/// <summary>
		/// The opcode goes to Java unchanged. Any validation belongs to the Java method.
		/// </summary>
		[Register ("setOpcode", "(I)Lcom/melnodex/onboarding/websocket/WebSocketFrame;", "GetSetOpcode_IHandler")]
		public virtual unsafe WebSocketFrame SetOpcode (int opcode)
		{
			const string __id = "setOpcode.(I)Lcom/melnodex/onboarding/websocket/WebSocketFrame;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (opcode);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<WebSocketFrame> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetSetPayload_arrayBHandler ()
		{
			if (cb_setPayload_arrayB == null)
				cb_setPayload_arrayB = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetPayload_arrayB));
			return cb_setPayload_arrayB;
		}

		/// <summary>
		/// Java calls in with a byte array it owns. The managed override receives a copy, and
		/// changes to that copy are written back afterwards.
		/// </summary>
		static IntPtr n_SetPayload_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_payload)
		{
			var __this = global::Java.Lang.Object.GetObject<WebSocketFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer because native_payload belongs to the Java caller and must stay valid
			// for the copy-back.
			var payload = (byte[]) JNIEnv.GetArray (native_payload, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The return handle is taken before the copy-back, so the override finishes before its
			// writes are copied.
			IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.SetPayload (payload));
			// Writes any changes the override made to payload back into the caller's Java array.
			if (payload != null)
				JNIEnv.CopyArray (payload, native_payload);
			return __ret;
		}

		/// <summary>
		/// Pushes new bytes into the frame. The caller's array receives any changes Java made
		/// during the call.
		/// </summary>
		[Register ("setPayload", "([B)Lcom/melnodex/onboarding/websocket/WebSocketFrame;", "GetSetPayload_arrayBHandler")]
		public virtual unsafe WebSocketFrame SetPayload (byte[] payload)
		{
			const string __id = "setPayload.([B)Lcom/melnodex/onboarding/websocket/WebSocketFrame;";
			// A null payload gives a zero handle, which is passed to Java as a null array.
			IntPtr native_payload = JNIEnv.NewArray (payload);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_payload);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<WebSocketFrame> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The copy-back and release run only when a Java array was actually created.
				if (payload != null) {
					JNIEnv.CopyArray (native_payload, payload);
					JNIEnv.DeleteLocalRef (native_payload);
				}
				// Keeps payload alive until the copy-back has finished.
				global::System.GC.KeepAlive (payload);
			}
		}

		static Delegate GetSetPayload_Ljava_lang_String_Handler ()
		{
			if (cb_setPayload_Ljava_lang_String_ == null)
				cb_setPayload_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPL_L (n_SetPayload_Ljava_lang_String_));
			return cb_setPayload_Ljava_lang_String_;
		}

		/// <summary>
		/// String version of the payload callback. There is no copy-back because strings are
		/// immutable.
		/// </summary>
		static IntPtr n_SetPayload_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_payload)
		{
			var __this = global::Java.Lang.Object.GetObject<WebSocketFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Read with DoNotTransfer, because the Java caller keeps ownership of native_payload.
			var payload = JNIEnv.GetString (native_payload, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetPayload (payload));
		}

		/// <summary>
		/// The overload is chosen by parameter type. Passing null as a string needs a cast to
		/// select this one.
		/// </summary>
		[Register ("setPayload", "(Ljava/lang/String;)Lcom/melnodex/onboarding/websocket/WebSocketFrame;", "GetSetPayload_Ljava_lang_String_Handler")]
		public virtual unsafe WebSocketFrame SetPayload (string payload)
		{
			const string __id = "setPayload.(Ljava/lang/String;)Lcom/melnodex/onboarding/websocket/WebSocketFrame;";
			IntPtr native_payload = JNIEnv.NewString (payload);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_payload);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<WebSocketFrame> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Releases the local reference to the Java payload string after the call.
				JNIEnv.DeleteLocalRef (native_payload);
			}
		}

		static Delegate GetSetRsv1_ZHandler ()
		{
			if (cb_setRsv1_Z == null)
				cb_setRsv1_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_L (n_SetRsv1_Z));
			return cb_setRsv1_Z;
		}

		/// <summary>
		/// Entry point for Java calls to setRsv1 on a managed override.
		/// </summary>
		static IntPtr n_SetRsv1_Z (IntPtr jnienv, IntPtr native__this, bool rsv1)
		{
			var __this = global::Java.Lang.Object.GetObject<WebSocketFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetRsv1 (rsv1));
		}

		/// <summary>
		/// Chainable setter for the first rsv flag, with the same wrapping of the returned frame as
		/// SetFin.
		/// </summary>
		[Register ("setRsv1", "(Z)Lcom/melnodex/onboarding/websocket/WebSocketFrame;", "GetSetRsv1_ZHandler")]
		public virtual unsafe WebSocketFrame SetRsv1 (bool rsv1)
		{
			const string __id = "setRsv1.(Z)Lcom/melnodex/onboarding/websocket/WebSocketFrame;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (rsv1);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<WebSocketFrame> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetSetRsv2_ZHandler ()
		{
			if (cb_setRsv2_Z == null)
				cb_setRsv2_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_L (n_SetRsv2_Z));
			return cb_setRsv2_Z;
		}

		/// <summary>
		/// Entry point for Java calls to setRsv2 on a managed override.
		/// </summary>
		static IntPtr n_SetRsv2_Z (IntPtr jnienv, IntPtr native__this, bool rsv2)
		{
			var __this = global::Java.Lang.Object.GetObject<WebSocketFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetRsv2 (rsv2));
		}

		/// <summary>
		/// Chainable setter for the second rsv flag.
		/// </summary>
		[Register ("setRsv2", "(Z)Lcom/melnodex/onboarding/websocket/WebSocketFrame;", "GetSetRsv2_ZHandler")]
		public virtual unsafe WebSocketFrame SetRsv2 (bool rsv2)
		{
			const string __id = "setRsv2.(Z)Lcom/melnodex/onboarding/websocket/WebSocketFrame;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (rsv2);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<WebSocketFrame> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		static Delegate GetSetRsv3_ZHandler ()
		{
			if (cb_setRsv3_Z == null)
				cb_setRsv3_Z = JNINativeWrapper.CreateDelegate (new _JniMarshal_PPZ_L (n_SetRsv3_Z));
			return cb_setRsv3_Z;
		}

		/// <summary>
		/// Entry point for Java calls to setRsv3 on a managed override.
		/// </summary>
		static IntPtr n_SetRsv3_Z (IntPtr jnienv, IntPtr native__this, bool rsv3)
		{
			var __this = global::Java.Lang.Object.GetObject<WebSocketFrame> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetRsv3 (rsv3));
		}

		/// <summary>
		/// Chainable setter for the third rsv flag. Like the other setters, it keeps no managed
		/// copy of the value, so Rsv3 reads back whatever Java stores.
		/// </summary>
		[Register ("setRsv3", "(Z)Lcom/melnodex/onboarding/websocket/WebSocketFrame;", "GetSetRsv3_ZHandler")]
		public virtual unsafe WebSocketFrame SetRsv3 (bool rsv3)
		{
			const string __id = "setRsv3.(Z)Lcom/melnodex/onboarding/websocket/WebSocketFrame;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (rsv3);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<WebSocketFrame> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}

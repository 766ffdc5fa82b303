/*
 * Wraps a Java object that bundles one InAppErrorCode constant, one InAppErrorMessage constant and
 * a description string. The public constructor builds the Java object through JNI in steps around
 * SetHandle. The getters, Component1 to Component3, and Copy each call a Java instance method
 * through the shared _members table and wrap its result. No values are stored on the managed side:
 * every read crosses to Java, and the enum arguments travel as the raw handles of their wrappers,
 * so those wrappers are kept alive until each call ends.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Models
{
    [global::Android.Runtime.Register ("com/eltevan/android/inapp/models/InAppErrorModel", DoNotGenerateAcw=true)]
    public sealed class InAppErrorModel : global::Java.Lang.Object
    {
		/// <summary>
		/// JNI signature of the Java constructor: the three parameter types in order (code,
		/// message, String), then V for a void return. The Register attribute on the constructor
		/// repeats it, and the two must stay identical.
		/// </summary>
		const string CtorSignature = "(Lcom/eltevan/android/inapp/models/InAppErrorCode;Lcom/eltevan/android/inapp/models/InAppErrorMessage;Ljava/lang/String;)V";

		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/models/InAppErrorModel", typeof (InAppErrorModel));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base class this type's member table; the attributes hide it from debugger and
		/// editor listings.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base class which Java class and managed type this
		/// wrapper binds, for use in call dispatch.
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
		/// Wraps an existing Java InAppErrorModel, such as the one Copy returns; transfer decides
		/// whether the passed reference is taken over.
		/// </summary>
		internal InAppErrorModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Chaining to base with IntPtr.Zero leaves the wrapper without a Java object, so the body
		/// can create one; if a Java instance is already attached, the Handle check returns before
		/// another is made.
		/// </summary>
		[Register (".ctor", "(Lcom/eltevan/android/inapp/models/InAppErrorCode;Lcom/eltevan/android/inapp/models/InAppErrorMessage;Ljava/lang/String;)V", "")]
		public unsafe InAppErrorModel (global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode errorCode, global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage errorMessage, string descriptionMessage) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			// A null descriptionMessage is sent as a Java null, as null enum arguments are;
			// whether nulls are accepted is up to the Java constructor.
			IntPtr nativeDescription = JNIEnv.NewString (descriptionMessage);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				// The cast reads the handle the enum wrapper owns; a null argument becomes a zero
				// handle, which JNI treats as Java null.
				args [0] = new JniArgumentValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				args [1] = new JniArgumentValue ((errorMessage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorMessage).Handle);
				args [2] = new JniArgumentValue (nativeDescription);
				// StartCreateInstance creates the Java object for the runtime type from GetType()
				// and returns a local reference, which SetHandle makes this wrapper take over.
				// FinishCreateInstance then completes construction with the same arguments. It is
				// given this wrapper, so the handle must already be set when it runs.
				var result = _members.InstanceMethods.StartCreateInstance (CtorSignature, GetType (), args);
				SetHandle (result.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (CtorSignature, this, args);
			} finally {
				// Only the string made here is released. The enum handles belong to their
				// wrappers, and KeepAlive keeps those wrappers reachable until the JNI calls have
				// finished with the raw handles.
				JNIEnv.DeleteLocalRef (nativeDescription);
				global::System.GC.KeepAlive (errorCode);
				global::System.GC.KeepAlive (errorMessage);
			}
		}

		/// <summary>
		/// Calls the Java getter on every read; the constructor argument is not kept in C#, so the
		/// result is whatever the Java object returns at that moment.
		/// </summary>
		public unsafe string DescriptionMessage {
			[Register ("getDescriptionMessage", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getDescriptionMessage.()Ljava/lang/String;";
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode ErrorCode {
			[Register ("getErrorCode", "()Lcom/eltevan/android/inapp/models/InAppErrorCode;", "")]
			get {
				const string __id = "getErrorCode.()Lcom/eltevan/android/inapp/models/InAppErrorCode;";
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// This has the same Java method name as InAppErrorMessage.ErrorMessage but a different
		/// signature: here getErrorMessage returns the enum constant, not its text, so read
		/// .ErrorMessage on the result to get the string.
		/// </summary>
		public unsafe global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage ErrorMessage {
			[Register ("getErrorMessage", "()Lcom/eltevan/android/inapp/models/InAppErrorMessage;", "")]
			get {
				const string __id = "getErrorMessage.()Lcom/eltevan/android/inapp/models/InAppErrorMessage;";
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage> (result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Component1 to Component3 call Java methods whose return types match the constructor's
		/// three parameters in order: code, message, description.
		/// </summary>
		[Register ("component1", "()Lcom/eltevan/android/inapp/models/InAppErrorCode;", "")]
		public unsafe global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode Component1 ()
		{
			const string __id = "component1.()Lcom/eltevan/android/inapp/models/InAppErrorCode;";
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("component2", "()Lcom/eltevan/android/inapp/models/InAppErrorMessage;", "")]
		public unsafe global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage Component2 ()
		{
			const string __id = "component2.()Lcom/eltevan/android/inapp/models/InAppErrorMessage;";
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage> (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("component3", "()Ljava/lang/String;", "")]
		public unsafe string Component3 ()
		{
			const string __id = "component3.()Ljava/lang/String;";
			var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Sends all three values to the Java copy method and wraps the InAppErrorModel it returns.
		/// No argument is optional here, so to change one value, pass the current ErrorCode,
		/// ErrorMessage or DescriptionMessage for the others.
		/// </summary>
		[Register ("copy", "(Lcom/eltevan/android/inapp/models/InAppErrorCode;Lcom/eltevan/android/inapp/models/InAppErrorMessage;Ljava/lang/String;)Lcom/eltevan/android/inapp/models/InAppErrorModel;", "")]
		public unsafe global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel Copy (global::Com.Eltevan.Android.Inapp.Models.InAppErrorCode errorCode, global::Com.Eltevan.Android.Inapp.Models.InAppErrorMessage errorMessage, string descriptionMessage)
		{
			const string __id = "copy.(Lcom/eltevan/android/inapp/models/InAppErrorCode;Lcom/eltevan/android/inapp/models/InAppErrorMessage;Ljava/lang/String;)Lcom/eltevan/android/inapp/models/InAppErrorModel;";
			IntPtr nativeDescription = JNIEnv.NewString (descriptionMessage);
			try {
				JniArgumentValue* args = stackalloc JniArgumentValue [3];
				args [0] = new JniArgumentValue ((errorCode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				args [1] = new JniArgumentValue ((errorMessage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) errorMessage).Handle);
				args [2] = new JniArgumentValue (nativeDescription);
				// Called non-virtually on this instance; GetObject takes over the returned local
				// reference while the finally block releases the description string.
				var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, args);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppErrorModel> (result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (nativeDescription);
				global::System.GC.KeepAlive (errorCode);
				global::System.GC.KeepAlive (errorMessage);
			}
		}
    }
}

/*
 * Exposes three boolean checks on a Java object reached through Instance, each forwarded over JNI
 * by a nonvirtual call keyed by name and signature in _members. IsDeviceIdFormat turns its string
 * into a Java local reference and deletes it after the call. The two checks that take a Context
 * only keep that wrapper alive. The managed side adds no logic of its own: each result is the Java
 * boolean returned as a C# bool.
 */
using System;
using Android.Runtime;

namespace Com.Eltevan.Android.Inapp.Utils
{
	/// <summary>
	/// <para>Control validations inApp</para>
	/// </summary>
	/// <java-name>
	/// com/eltevan/android/inapp/Utils/InAppValidations
	/// </java-name>
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/Utils/InAppValidations", DoNotGenerateAcw=true)]
	public sealed class InAppValidations : Java.Lang.Object {
		/// <summary>
		/// Class handle from _members, the same value ThresholdClass returns.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// These overrides point the Java.Lang.Object base at this class's Java class and managed
		/// type, both taken from _members.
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
		/// <para>Singleton de InAppValidations accesible desde Java</para>
		/// </summary>
		/// <java-name>
		/// INSTANCE
		/// </java-name>
		[global::Android.Runtime.Register ("INSTANCE")]
		public static Com.Eltevan.Android.Inapp.Utils.InAppValidations Instance {
			[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2075:UnrecognizedReflectionPattern", Justification = "Java.Interop codegen is preserving this field.")]
			get {
				// Reads the Java static INSTANCE field on every access and wraps it;
				// TransferLocalRef gives the wrapper the local reference from GetObjectValue.
				return global::Java.Lang.Object.GetObject<Com.Eltevan.Android.Inapp.Utils.InAppValidations> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/eltevan/android/inapp/Utils/InAppValidations;").Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
			}
		}

		/// <summary>
		/// Lookup table for the Java class; keys such as isDeviceIdFormat.(Ljava/lang/String;)Z
		/// must match the Java declaration, signature included, or the call fails at run time.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/eltevan/android/inapp/Utils/InAppValidations", typeof (InAppValidations));

		/// <summary>
		/// Runtime wrapping constructor; with no public one, Instance is how managed code reaches
		/// this object.
		/// </summary>
		internal InAppValidations (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// <para>Check the device id format</para>
		/// </summary>
		/// <java-name>
		/// isDeviceIdFormat
		/// </java-name>
		[global::Android.Runtime.Register ("isDeviceIdFormat", "(Ljava/lang/String;)Z", "")]
		public unsafe bool IsDeviceIdFormat (string? deviceId)
		{
			// A null deviceId yields IntPtr.Zero, so Java receives null and decides the result for
			// that case.
			IntPtr native_deviceId = global::Android.Runtime.JNIEnv.NewString (deviceId);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_deviceId);
				// No KeepAlive is needed here, because the only argument is a raw string handle
				// rather than a managed wrapper.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isDeviceIdFormat.(Ljava/lang/String;)Z", this, __args);
			} finally {
				// Deleted even when the Java call throws, so a failed check does not leak a local
				// reference.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_deviceId);
			}
		}

		/// <summary>
		/// <para>Check the inApp register format</para>
		/// </summary>
		/// <java-name>
		/// isInAppRegisterFormat
		/// </java-name>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Suppressing all trimming warnings")]
		[global::Android.Runtime.Register ("isInAppRegisterFormat", "(Landroid/content/Context;)Z", "")]
		public unsafe bool IsInAppRegisterFormat (global::Android.Content.Context? context)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The Context is the only input sent from managed code; a null context is passed
				// as a Java null.
				__args [0] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object?) context)?.Handle ?? IntPtr.Zero);
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isInAppRegisterFormat.(Landroid/content/Context;)Z", this, __args);
			} finally {
				// Keeps the Context wrapper reachable until Java returns, so its handle in __args
				// stays valid for the whole call.
				global::System.GC.KeepAlive (context);
			}
		}

		/// <summary>
		/// <para>Validate your credentials format</para>
		/// </summary>
		/// <java-name>
		/// isValidFormatRequest
		/// </java-name>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Suppressing all trimming warnings")]
		[global::Android.Runtime.Register ("isValidFormatRequest", "(Landroid/content/Context;)Z", "")]
		public unsafe bool IsValidFormatRequest (global::Android.Content.Context? context)
		{
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// Same shape as IsInAppRegisterFormat; both have the signature
				// (Landroid/content/Context;)Z, so only the method name in the key selects the
				// target.
				__args [0] = new global::Java.Interop.JniArgumentValue (((global::Java.Lang.Object?) context)?.Handle ?? IntPtr.Zero);
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isValidFormatRequest.(Landroid/content/Context;)Z", this, __args);
			} finally {
				// Holds the Context wrapper until the boolean call has completed.
				global::System.GC.KeepAlive (context);
			}
		}
	}
}

/*
 * Exposes one static Java helper that returns a device identifier string for a given Android
 * Context. The call packs the context's JNI handle into a one-slot argument buffer on the stack.
 * It then invokes the static Java method through the shared peer-members table and converts the
 * returned Java string. The class is sealed and its constructor internal, so it is used only
 * through the static method.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Commons.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.commons.utils']/class[@name='CorePreferenceUtils']"
	[global::Android.Runtime.Register ("com/eltevan/android/commons/utils/CorePreferenceUtils", DoNotGenerateAcw=true)]
	public sealed class CorePreferenceUtils : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/commons/utils/CorePreferenceUtils", typeof (CorePreferenceUtils));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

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
		/// Internal and the only constructor, so outside code cannot create or wrap instances.
		/// GetDeviceId is static and needs none.
		/// </summary>
		internal CorePreferenceUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.utils']/class[@name='CorePreferenceUtils']/method[@name='getDeviceId' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getDeviceId", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		public static unsafe string? GetDeviceId (global::Android.Content.Context? context)
		{
			// Name plus JNI signature: one Context argument and a String result. This key must
			// match the Register attribute above.
			const string __id = "getDeviceId.(Landroid/content/Context;)Ljava/lang/String;";
			try {
				// Holds the single JNI argument for the call in stack memory, which is freed when
				// the method returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is sent to Java as a null reference, and the Java method decides
				// what to do with it.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned local reference is released after copying. A null Java result
				// becomes null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Keeps the context wrapper reachable until the Java call returns, so its handle
				// stays valid while Java uses it.
				global::System.GC.KeepAlive (context);
			}
		}
	}
}

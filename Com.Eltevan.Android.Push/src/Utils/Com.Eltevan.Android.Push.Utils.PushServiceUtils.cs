/*
 * Exposes a Java singleton's push helpers to C# by marshalling each call over JNI. The shared
 * _members table resolves the Java class and caches field and method lookups by
 * name-plus-descriptor strings. Instance reads the Java static field INSTANCE and wraps it, and
 * the instance methods are then called on that wrapper. Each method packs its arguments into a
 * stack buffer in descriptor order and invokes the Java method non-virtually. A finally block
 * keeps the managed argument wrappers alive until Java has returned. The wrapping constructor is
 * internal, so callers reach the methods through Instance rather than building their own object.
 */
using System;
using Android.Runtime;

namespace Com.Eltevan.Android.Push.Utils {
	
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.push.utils']/class[@name='PushServiceUtils']"
	[global::Android.Runtime.Register("com/eltevan/android/push/utils/PushServiceUtils", DoNotGenerateAcw=true)]
	public sealed partial class PushServiceUtils : global::Java.Lang.Object {
		
		/// <summary>
		/// Keyed by the JNI class name. Every lookup below passes a string of the form
		/// name.descriptor, and a mistyped string is not caught at build time. It fails only when
		/// that member is first looked up at run time.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/eltevan/android/push/utils/PushServiceUtils", typeof (PushServiceUtils));
		
		/// <summary>
		/// Re-reads the Java static field on every access instead of caching it in C#. GetObject
		/// takes over the returned local reference (TransferLocalRef) and may hand back an existing
		/// wrapper for the same Java object.
		/// </summary>
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Eltevan.Android.Push.Utils.PushServiceUtils Instance {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Utils.PushServiceUtils> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/eltevan/android/push/utils/PushServiceUtils;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		/// <summary>
		/// Declared with new to hide the base member, so lookups of this binding's Java class get
		/// the handle that _members resolved for this type.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
	
		/// <summary>
		/// Points the Java.Lang.Object base at this type's member table, so JNI calls made by the
		/// base resolve against this Java class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
	
		/// <summary>
		/// Together with ThresholdType below, tells the base class which Java class and which
		/// managed type this binding covers.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
	
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	
		/// <summary>
		/// Used by the runtime to wrap an existing Java object. transfer says whether the wrapper
		/// takes over javaReference or leaves it with the caller.
		/// </summary>
		internal PushServiceUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.utils']/class[@name='PushServiceUtils']/method[@name='getPushDeviceStatus' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='boolean'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("getPushDeviceStatus", "(Landroid/content/Context;ZI)I", "")]
		public unsafe int GetPushDeviceStatus (global::Android.Content.Context? context, bool enabled, int deviceStatus)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			// A null context becomes IntPtr.Zero, which Java receives as null. Otherwise the
			// wrapper's raw handle is passed, so the wrapper must stay reachable until the call
			// ends.
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue (enabled);
			__args [2] = new global::Java.Interop.JniArgumentValue (deviceStatus);
			try {
				// Non-virtual call, so the implementation declared on this Java class is the one
				// that runs.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getPushDeviceStatus.(Landroid/content/Context;ZI)I", this, __args);
			} finally {
				// Without this, the context wrapper could be collected and its Java reference
				// released while Java is still using the raw handle taken above.
				GC.KeepAlive (context);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.utils']/class[@name='PushServiceUtils']/method[@name='isPushEltevan' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[global::Android.Runtime.Register ("isPushEltevan", "(Landroid/content/Context;Ljava/util/Map;)Z", "")]
		public unsafe bool IsPushEltevan (global::Android.Content.Context? context, global::System.Collections.Generic.IDictionary<string, string>? remoteMessage)
		{
			// Produces a local JNI reference to a java.util.Map for the dictionary. That reference
			// belongs to this method and must be deleted in the finally block.
			IntPtr native_remoteMessage = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (remoteMessage);
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// The Map handle goes in slot 1, matching Ljava/util/Map; in the descriptor.
			__args [1] = new global::Java.Interop.JniArgumentValue (native_remoteMessage);
			try {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isPushEltevan.(Landroid/content/Context;Ljava/util/Map;)Z", this, __args);
			} finally {
				// Deleting in finally frees the local-reference slot even when Java throws, so
				// repeated calls do not fill the JNI local-reference table.
				JNIEnv.DeleteLocalRef (native_remoteMessage);
				GC.KeepAlive (context);
				// remoteMessage is kept reachable as well, because the Map handle passed above was
				// obtained from it.
				GC.KeepAlive (remoteMessage);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.utils']/class[@name='PushServiceUtils']/method[@name='isPushSecure' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.google.firebase.messaging.RemoteMessage']]"
		[global::Android.Runtime.Register ("isPushSecure", "(Landroid/content/Context;Lcom/google/firebase/messaging/RemoteMessage;)Z", "")]
		public unsafe bool IsPushSecure (global::Android.Content.Context? context, global::Firebase.Messaging.RemoteMessage? remoteMessage)
		{
			// The two IsPushSecure overloads differ only in the type of their second argument.
			// Each one selects its Java overload by its own descriptor string, so a C# parameter
			// type and its descriptor must always be changed together.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue ((remoteMessage == null) ? IntPtr.Zero : ((global::Java.Lang.Object) remoteMessage).Handle);
			try {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isPushSecure.(Landroid/content/Context;Lcom/google/firebase/messaging/RemoteMessage;)Z", this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (remoteMessage);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.utils']/class[@name='PushServiceUtils']/method[@name='isPushSecure' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.push.models.Push']]"
		[global::Android.Runtime.Register ("isPushSecure", "(Landroid/content/Context;Lcom/eltevan/android/push/models/Push;)Z", "")]
		public unsafe bool IsPushSecure (global::Android.Content.Context? context, global::Com.Eltevan.Android.Push.Models.Push? push)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// A null push is passed as Java null, as with every object argument here.
			__args [1] = new global::Java.Interop.JniArgumentValue ((push == null) ? IntPtr.Zero : ((global::Java.Lang.Object) push).Handle);
			try {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isPushSecure.(Landroid/content/Context;Lcom/eltevan/android/push/models/Push;)Z", this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (push);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.utils']/class[@name='PushServiceUtils']/method[@name='sendPushEventReceived' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.push.models.Push']]"
		[global::Android.Runtime.Register ("sendPushEventReceived", "(Landroid/content/Context;Lcom/eltevan/android/push/models/Push;)V", "")]
		public unsafe void SendPushEventReceived (global::Android.Content.Context? context, global::Com.Eltevan.Android.Push.Models.Push? push)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue ((push == null) ? IntPtr.Zero : ((global::Java.Lang.Object) push).Handle);
			try {
				// A Java exception thrown here reaches the caller as a managed exception, and the
				// finally block still runs first.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("sendPushEventReceived.(Landroid/content/Context;Lcom/eltevan/android/push/models/Push;)V", this, __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (push);
			}
		}
		
	}
}

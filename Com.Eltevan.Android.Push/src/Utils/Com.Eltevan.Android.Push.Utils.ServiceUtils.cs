/*
 * Binds a Java helper class of static push-service operations: permission checks, token retrieval
 * and registration, alarm and location registration, statistics, and broadcasting of push objects.
 * Unlike the other helpers here, the class is not sealed and has a public no-argument constructor.
 * Even so, every bound method is static and runs through _members.StaticMethods with no instance.
 * Each call follows the same order: it converts C# strings to new local Java strings and fills a
 * stack buffer in descriptor order. It then invokes the Java method, and in finally deletes those
 * local references and keeps wrapper arguments alive. Nothing here holds state between calls
 * beyond the cached member lookups.
 */
using System;
using Android.Runtime;

namespace Com.Eltevan.Android.Push.Utils {
	
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.push.utils']/class[@name='ServiceUtils']"
	[global::Android.Runtime.Register("com/eltevan/android/push/utils/ServiceUtils", DoNotGenerateAcw=true)]
	public partial class ServiceUtils : global::Java.Lang.Object {
		
		/// <summary>
		/// Used by the constructor and all static methods. Static invocations resolve their method
		/// IDs through this table.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/eltevan/android/push/utils/ServiceUtils", typeof (ServiceUtils));
		
		/// <summary>
		/// Declared with new to hide the base member, so lookups of this binding's Java class
		/// return the handle resolved for ServiceUtils.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
	
		/// <summary>
		/// Gives the Java.Lang.Object base this class's member table instead of the base's own.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
	
		/// <summary>
		/// Together with ThresholdType, tells the base class which Java class and managed type this
		/// binding covers, including when a managed subclass is in use.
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
		/// Protected so subclasses can pass through the runtime's wrap-an-existing-object path.
		/// transfer says who owns javaReference.
		/// </summary>
		protected ServiceUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.push.utils']/class[@name='ServiceUtils']/constructor[@name='ServiceUtils' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe ServiceUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the handle is already set, a Java object already backs this wrapper. Returning
			// here avoids creating a second one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;
			
			try {
				// Passing GetType() means that, for a managed subclass, the Java object created is
				// that subclass's own Java peer rather than a plain ServiceUtils.
				var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				// The handle must be set before FinishCreateInstance, which runs the Java ()V
				// constructor on that object. From here on, the wrapper owns the local reference.
				SetHandle (__id.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.utils']/class[@name='ServiceUtils']/method[@name='checkPushPermission' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("checkPushPermission", "(Landroid/content/Context;)V", "")]
		public static unsafe void CheckPushPermission (global::Android.Content.Context? context)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// CheckPushPermission returns void, so its outcome is visible to C# only through its
			// side effects or a Java exception that surfaces as a managed exception.
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			try {
				_members.StaticMethods.InvokeVoidMethod ("checkPushPermission.(Landroid/content/Context;)V", __args);
			} finally {
				GC.KeepAlive (context);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.utils']/class[@name='ServiceUtils']/method[@name='checkSelfPermission' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("checkSelfPermission", "(Landroid/content/Context;Ljava/lang/String;I)V", "")]
		public static unsafe void CheckSelfPermission (global::Android.Content.Context? context, string? permission, int code)
		{
			// permission becomes a new local Java string. code is passed as a plain JNI int and
			// needs no cleanup.
			IntPtr native_permission = JNIEnv.NewString (permission);
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_permission);
			__args [2] = new global::Java.Interop.JniArgumentValue (code);
			try {
				_members.StaticMethods.InvokeVoidMethod ("checkSelfPermission.(Landroid/content/Context;Ljava/lang/String;I)V", __args);
			} finally {
				// Only the string reference needs deleting. context is a caller-owned wrapper and
				// is merely kept alive.
				JNIEnv.DeleteLocalRef (native_permission);
				GC.KeepAlive (context);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.utils']/class[@name='ServiceUtils']/method[@name='getPushToken' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.push.callbacks.PushTokenCallback']]"
		[global::Android.Runtime.Register ("getPushToken", "(Landroid/content/Context;Lcom/eltevan/android/push/callbacks/PushTokenCallback;)V", "")]
		public static unsafe void GetPushToken (global::Android.Content.Context? context, global::Com.Eltevan.Android.Push.Callbacks.PushTokenCallback? callback)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// callback.Handle is read directly, without the cast to Java.Lang.Object used for the
			// other arguments. A null callback is passed as Java null.
			__args [1] = new global::Java.Interop.JniArgumentValue ((callback == null) ? IntPtr.Zero : callback.Handle);
			try {
				_members.StaticMethods.InvokeVoidMethod ("getPushToken.(Landroid/content/Context;Lcom/eltevan/android/push/callbacks/PushTokenCallback;)V", __args);
			} finally {
				GC.KeepAlive (context);
				// KeepAlive covers only the span of this call. It says nothing about anything Java
				// does with the callback after returning.
				GC.KeepAlive (callback);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.utils']/class[@name='ServiceUtils']/method[@name='isGoogleServicesEnabled' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("isGoogleServicesEnabled", "(Landroid/content/Context;)Z", "")]
		public static unsafe bool IsGoogleServicesEnabled (global::Android.Content.Context? context)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			try {
				// The Java boolean result is returned unchanged. A null context is still passed
				// through as Java null.
				return _members.StaticMethods.InvokeBooleanMethod ("isGoogleServicesEnabled.(Landroid/content/Context;)Z", __args);
			} finally {
				GC.KeepAlive (context);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.utils']/class[@name='ServiceUtils']/method[@name='registerAlarmService' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='long']]"
		[global::Android.Runtime.Register ("registerAlarmService", "(Landroid/content/Context;Ljava/lang/String;J)V", "")]
		public static unsafe void RegisterAlarmService (global::Android.Content.Context? context, string? action, long timeRepeating)
		{
			// action becomes a local Java string. timeRepeating is passed as a 64-bit JNI long (J
			// in the descriptor), so it is not narrowed on the way to Java.
			IntPtr native_action = JNIEnv.NewString (action);
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_action);
			__args [2] = new global::Java.Interop.JniArgumentValue (timeRepeating);
			try {
				_members.StaticMethods.InvokeVoidMethod ("registerAlarmService.(Landroid/content/Context;Ljava/lang/String;J)V", __args);
			} finally {
				// The string reference is freed first and context is then kept alive. Both steps
				// run even if Java throws.
				JNIEnv.DeleteLocalRef (native_action);
				GC.KeepAlive (context);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.utils']/class[@name='ServiceUtils']/method[@name='registerLocationService' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("registerLocationService", "(Landroid/content/Context;)V", "")]
		public static unsafe void RegisterLocationService (global::Android.Content.Context? context)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			try {
				// Takes only a Context; UnregisterLocationService below has the same one-argument
				// signature.
				_members.StaticMethods.InvokeVoidMethod ("registerLocationService.(Landroid/content/Context;)V", __args);
			} finally {
				GC.KeepAlive (context);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.utils']/class[@name='ServiceUtils']/method[@name='registerPushToken' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[global::Android.Runtime.Register ("registerPushToken", "(Landroid/content/Context;Ljava/lang/String;I)V", "")]
		public static unsafe void RegisterPushToken (global::Android.Content.Context? context, string? pushToken, int status)
		{
			// pushToken is copied into a new local Java string, and status goes across as a JNI
			// int.
			IntPtr native_pushToken = JNIEnv.NewString (pushToken);
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_pushToken);
			__args [2] = new global::Java.Interop.JniArgumentValue (status);
			try {
				_members.StaticMethods.InvokeVoidMethod ("registerPushToken.(Landroid/content/Context;Ljava/lang/String;I)V", __args);
			} finally {
				// Freed in finally, as with every converted string in this class.
				JNIEnv.DeleteLocalRef (native_pushToken);
				GC.KeepAlive (context);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.utils']/class[@name='ServiceUtils']/method[@name='registerServices' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.push.Configuration'] and parameter[3][@type='com.eltevan.android.push.Configuration']]"
		[global::Android.Runtime.Register ("registerServices", "(Landroid/content/Context;Lcom/eltevan/android/push/Configuration;Lcom/eltevan/android/push/Configuration;)V", "")]
		public static unsafe void RegisterServices (global::Android.Content.Context? context, global::Com.Eltevan.Android.Push.Configuration? configuration, global::Com.Eltevan.Android.Push.Configuration? remoteConfiguration)
		{
			// Both Configuration arguments have the same type, so their order matters: slot 1
			// carries configuration and slot 2 carries remoteConfiguration, matching the
			// descriptor. Swapping the two still compiles but passes them to Java reversed.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue ((configuration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) configuration).Handle);
			__args [2] = new global::Java.Interop.JniArgumentValue ((remoteConfiguration == null) ? IntPtr.Zero : ((global::Java.Lang.Object) remoteConfiguration).Handle);
			try {
				_members.StaticMethods.InvokeVoidMethod ("registerServices.(Landroid/content/Context;Lcom/eltevan/android/push/Configuration;Lcom/eltevan/android/push/Configuration;)V", __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (configuration);
				// All three wrappers stay reachable until Java returns, because only their raw
				// handles were placed in the buffer.
				GC.KeepAlive (remoteConfiguration);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.utils']/class[@name='ServiceUtils']/method[@name='registerStatistics' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.content.Intent']]"
		[global::Android.Runtime.Register ("registerStatistics", "(Landroid/content/Context;Landroid/content/Intent;)V", "")]
		public static unsafe void RegisterStatistics (global::Android.Content.Context? context, global::Android.Content.Intent? intent)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			// intent is passed by handle like the other objects, and a null intent reaches Java as
			// null.
			__args [1] = new global::Java.Interop.JniArgumentValue ((intent == null) ? IntPtr.Zero : ((global::Java.Lang.Object) intent).Handle);
			try {
				_members.StaticMethods.InvokeVoidMethod ("registerStatistics.(Landroid/content/Context;Landroid/content/Intent;)V", __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (intent);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.utils']/class[@name='ServiceUtils']/method[@name='sendPushAckToBroadcast' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.push.models.Push']]"
		[global::Android.Runtime.Register ("sendPushAckToBroadcast", "(Landroid/content/Context;Lcom/eltevan/android/push/models/Push;)V", "")]
		public static unsafe void SendPushAckToBroadcast (global::Android.Content.Context? context, global::Com.Eltevan.Android.Push.Models.Push? push)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue ((push == null) ? IntPtr.Zero : ((global::Java.Lang.Object) push).Handle);
			try {
				// SendPushAckToBroadcast and SendPushToBroadcast below share the same argument
				// layout. They differ only in the Java method name they invoke, so the name in the
				// lookup string is what tells them apart.
				_members.StaticMethods.InvokeVoidMethod ("sendPushAckToBroadcast.(Landroid/content/Context;Lcom/eltevan/android/push/models/Push;)V", __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (push);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.utils']/class[@name='ServiceUtils']/method[@name='sendPushToBroadcast' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='com.eltevan.android.push.models.Push']]"
		[global::Android.Runtime.Register ("sendPushToBroadcast", "(Landroid/content/Context;Lcom/eltevan/android/push/models/Push;)V", "")]
		public static unsafe void SendPushToBroadcast (global::Android.Content.Context? context, global::Com.Eltevan.Android.Push.Models.Push? push)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue ((push == null) ? IntPtr.Zero : ((global::Java.Lang.Object) push).Handle);
			try {
				_members.StaticMethods.InvokeVoidMethod ("sendPushToBroadcast.(Landroid/content/Context;Lcom/eltevan/android/push/models/Push;)V", __args);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (push);
			}
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.utils']/class[@name='ServiceUtils']/method[@name='unregisterLocationService' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("unregisterLocationService", "(Landroid/content/Context;)V", "")]
		public static unsafe void UnregisterLocationService (global::Android.Content.Context? context)
		{
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			try {
				// Same one-argument Context layout as RegisterLocationService, but it invokes the
				// separate Java method unregisterLocationService.
				_members.StaticMethods.InvokeVoidMethod ("unregisterLocationService.(Landroid/content/Context;)V", __args);
			} finally {
				GC.KeepAlive (context);
			}
		}
		
	}
}

/*
 * Builds a Java Topic object from plain values through the Java INSTANCE singleton. GetTopicModel
 * turns its three strings into new local Java strings and packs them, with two booleans and a
 * Channel wrapper, into a six-slot buffer in descriptor order. It then calls the Java method and
 * wraps the returned Topic reference as a managed object. Its finally block deletes the local
 * string references and keeps the channel alive, running after the result has already been
 * wrapped.
 */
using System;
using Android.Runtime;

namespace Com.Eltevan.Android.Push.Utils {
	
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.push.utils']/class[@name='TopicUtils']"
	[global::Android.Runtime.Register("com/eltevan/android/push/utils/TopicUtils", DoNotGenerateAcw=true)]
	public sealed partial class TopicUtils : global::Java.Lang.Object {
		
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/eltevan/android/push/utils/TopicUtils", typeof (TopicUtils));
		
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Eltevan.Android.Push.Utils.TopicUtils Instance {
			get {
				// Re-reads the Java static field on each access. GetObject takes over the local
				// reference and may return an existing wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Utils.TopicUtils> (_members.StaticFields.GetObjectValue ("INSTANCE.Lcom/eltevan/android/push/utils/TopicUtils;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}
	
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
	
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
		/// Internal, so outside code reaches this type only through Instance.
		/// </summary>
		internal TopicUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.push.utils']/class[@name='TopicUtils']/method[@name='getTopicModel' and count(parameter)=6 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='boolean'] and parameter[4][@type='boolean'] and parameter[5][@type='java.lang.String'] and parameter[6][@type='com.eltevan.android.commons.models.Channel']]"
		[global::Android.Runtime.Register ("getTopicModel", "(Ljava/lang/String;Ljava/lang/String;ZZLjava/lang/String;Lcom/eltevan/android/commons/models/Channel;)Lcom/eltevan/android/push/models/Topic;", "")]
		public unsafe global::Com.Eltevan.Android.Push.Models.Topic? GetTopicModel (string? code, string? name, bool visible, bool subscribe, string? parentCode, global::Com.Eltevan.Android.Commons.Models.Channel? channel)
		{
			// All three strings are converted before the try block, and a null one becomes Java
			// null.
			IntPtr native_code = JNIEnv.NewString (code);
			IntPtr native_name = JNIEnv.NewString (name);
			IntPtr native_parentCode = JNIEnv.NewString (parentCode);
			// Slot order follows the descriptor, not grouping by type: code, name, visible (Z),
			// subscribe (Z), parentCode, channel. For example, GetTopicModel("a", "A", true,
			// false, null, ch) puts true in slot 2, false in slot 3 and Java null in slot 4.
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [6];
			__args [0] = new global::Java.Interop.JniArgumentValue (native_code);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_name);
			__args [2] = new global::Java.Interop.JniArgumentValue (visible);
			__args [3] = new global::Java.Interop.JniArgumentValue (subscribe);
			__args [4] = new global::Java.Interop.JniArgumentValue (native_parentCode);
			__args [5] = new global::Java.Interop.JniArgumentValue ((channel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) channel).Handle);
			try {
				// The returned reference is a local reference owned by this method until GetObject
				// takes it over.
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getTopicModel.(Ljava/lang/String;Ljava/lang/String;ZZLjava/lang/String;Lcom/eltevan/android/commons/models/Channel;)Lcom/eltevan/android/push/models/Topic;", this, __args);
				// TransferLocalRef hands that reference to the wrapper. A Java null result comes
				// back as null, which the nullable return type allows.
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.Topic> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs after the return value has been produced, so the string arguments stay
				// valid for the whole Java call.
				JNIEnv.DeleteLocalRef (native_code);
				JNIEnv.DeleteLocalRef (native_name);
				JNIEnv.DeleteLocalRef (native_parentCode);
				// Only channel needs KeepAlive, because the strings were copied into Java strings
				// whose references are released above.
				GC.KeepAlive (channel);
			}
		}
		
	}
}

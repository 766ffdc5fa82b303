/*
 * Binds the Java enum of WebSocket connection states, which are Created, Connecting, Open, Closing
 * and Closed, so that C# code can read and compare them. No state lives in managed code. Each
 * static property, ValueOf and Values calls into Java through the shared _members. Each result is
 * wrapped with TransferLocalRef, so the wrapper takes over the JNI local reference that Java
 * returned. Managed code cannot create new states, because the only constructor is internal and
 * just wraps existing Java enum objects.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Websocket {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketState']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/websocket/WebSocketState", DoNotGenerateAcw=true)]
	public sealed class WebSocketState : global::Java.Lang.Enum {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketState']/field[@name='CLOSED']"
		[Register ("CLOSED")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketState Closed {
			// Every read crosses JNI and fetches the static field by its "NAME.Ltype;" descriptor.
			// The other four state properties follow the same pattern, and the trailing ! only
			// silences the nullable warning.
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketState> (_members.StaticFields.GetObjectValue ("CLOSED.Lcom/melnodex/onboarding/websocket/WebSocketState;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketState']/field[@name='CLOSING']"
		[Register ("CLOSING")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketState Closing {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketState> (_members.StaticFields.GetObjectValue ("CLOSING.Lcom/melnodex/onboarding/websocket/WebSocketState;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketState']/field[@name='CONNECTING']"
		[Register ("CONNECTING")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketState Connecting {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketState> (_members.StaticFields.GetObjectValue ("CONNECTING.Lcom/melnodex/onboarding/websocket/WebSocketState;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketState']/field[@name='CREATED']"
		[Register ("CREATED")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketState Created {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketState> (_members.StaticFields.GetObjectValue ("CREATED.Lcom/melnodex/onboarding/websocket/WebSocketState;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketState']/field[@name='OPEN']"
		[Register ("OPEN")]
		public static global::Com.Melnodex.Onboarding.Websocket.WebSocketState Open {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketState> (_members.StaticFields.GetObjectValue ("OPEN.Lcom/melnodex/onboarding/websocket/WebSocketState;").Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}
		/// <summary>
		/// Resolves static fields and methods by JNI name and signature, so each string below must
		/// match the Java enum exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/websocket/WebSocketState", typeof (WebSocketState));

		/// <summary>
		/// Gives the raw JNI class handle of the Java enum.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The base class and the runtime use these members to find the Java class and to pick this
		/// wrapper type for instances.
		/// </summary>
		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal so that only the binding wraps Java enum instances that already exist.
		/// </summary>
		internal WebSocketState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketState']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/websocket/WebSocketState;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Websocket.WebSocketState ValueOf (string? name)
		{
			// Turns the managed string into a Java string local reference, which must be deleted
			// after the call.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				// A single stack-allocated argument slot is enough, since valueOf takes one
				// String. It avoids a heap allocation for each call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's Enum.valueOf throws for a name that matches no constant, and the error
				// surfaces here as an exception. The finally still frees native_name.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/websocket/WebSocketState;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.WebSocketState> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// Runs on success and on failure, so the Java string's local reference never
				// leaks.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketState']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/melnodex/onboarding/websocket/WebSocketState;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Websocket.WebSocketState[] Values ()
		{
			// The JNI name and signature of the static values() method. The "[L...;" part means it
			// returns an array of this enum.
			const string __id = "values.()[Lcom/melnodex/onboarding/websocket/WebSocketState;";

			try {
				// Passes null arguments because values() takes no parameters.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Converts the returned Java array into a managed array of WebSocketState wrappers
				// and takes over its local reference.
				return (global::Com.Melnodex.Onboarding.Websocket.WebSocketState[])JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Onboarding.Websocket.WebSocketState));
			} finally {
			}
		}
	}
}

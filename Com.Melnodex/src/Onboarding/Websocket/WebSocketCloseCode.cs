/*
 * Mirrors a Java class that holds websocket close status codes as int constants, and binds that
 * class so it can be handled as a Java object peer. The twelve constants are C# const values, so
 * the compiler copies them into calling code and reading them never touches JNI. The other members
 * all read the shared static _members, which ties the managed type to its Java class name and
 * supplies the class handle and managed type the binding runtime asks for.
 */
using System;
using Android.Runtime;

namespace Com.Melnodex.Onboarding.Websocket {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketCloseCode']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/websocket/WebSocketCloseCode", DoNotGenerateAcw=true)]
	public class WebSocketCloseCode : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketCloseCode']/field[@name='ABNORMAL']"
		[Register ("ABNORMAL")]
		public const int Abnormal = (int) 1006;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketCloseCode']/field[@name='AWAY']"
		[Register ("AWAY")]
		public const int Away = (int) 1001;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketCloseCode']/field[@name='INCONSISTENT']"
		[Register ("INCONSISTENT")]
		public const int Inconsistent = (int) 1007;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketCloseCode']/field[@name='INSECURE']"
		[Register ("INSECURE")]
		public const int Insecure = (int) 1015;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketCloseCode']/field[@name='NONE']"
		[Register ("NONE")]
		public const int None = (int) 1005;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketCloseCode']/field[@name='NORMAL']"
		[Register ("NORMAL")]
		public const int Normal = (int) 1000;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketCloseCode']/field[@name='OVERSIZE']"
		[Register ("OVERSIZE")]
		public const int Oversize = (int) 1009;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketCloseCode']/field[@name='UNACCEPTABLE']"
		[Register ("UNACCEPTABLE")]
		public const int Unacceptable = (int) 1003;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketCloseCode']/field[@name='UNCONFORMED']"
		[Register ("UNCONFORMED")]
		public const int Unconformed = (int) 1002;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketCloseCode']/field[@name='UNEXPECTED']"
		[Register ("UNEXPECTED")]
		public const int Unexpected = (int) 1011;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketCloseCode']/field[@name='UNEXTENDED']"
		[Register ("UNEXTENDED")]
		public const int Unextended = (int) 1010;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketCloseCode']/field[@name='VIOLATED']"
		[Register ("VIOLATED")]
		public const int Violated = (int) 1008;

		/// <summary>
		/// Yields the same JNI class handle that ThresholdClass returns, taken from the peer type
		/// held by _members; internal, so only this assembly reads it.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Handing back the shared _members lets the base Java.Lang.Object route its JNI calls
		/// through the descriptor bound to this Java class name.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reads the same peer reference as class_ref, so the two handles cannot disagree.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// ManagedPeerType is the typeof(WebSocketCloseCode) passed when _members was built, which
		/// lets the runtime tell this exact type apart from a managed subclass.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Built once when the type's statics initialize; the slash-separated name must match the
		/// Java class's JNI name or lookups through it fail.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/websocket/WebSocketCloseCode", typeof (WebSocketCloseCode));

		/// <summary>
		/// The runtime calls this to wrap an existing Java instance, with transfer saying whether
		/// the wrapper takes over the reference; DoNotGenerateAcw means no Java-side wrapper is
		/// produced for this type.
		/// </summary>
		protected WebSocketCloseCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}
}

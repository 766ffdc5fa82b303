/*
 * Exposes the Java WebSocket opcode constants to C# as plain integer constants, with a binding
 * type that can also wrap an existing Java instance of that class. Because the values are C#
 * consts, they are built into callers at compile time, so reading them never crosses JNI. Each
 * const is tied by its Register name to the Java static field of the same name. The numbers must
 * stay equal to the Java values, or managed and Java code will disagree about a frame's opcode.
 * The remaining members only locate the Java class and tell the runtime which managed type stands
 * for it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Websocket {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketOpcode']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/websocket/WebSocketOpcode", DoNotGenerateAcw=true)]
	public class WebSocketOpcode : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketOpcode']/field[@name='BINARY']"
		[Register ("BINARY")]
		public const int Binary = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketOpcode']/field[@name='CLOSE']"
		[Register ("CLOSE")]
		public const int Close = (int) 8;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketOpcode']/field[@name='CONTINUATION']"
		[Register ("CONTINUATION")]
		public const int Continuation = (int) 0;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketOpcode']/field[@name='PING']"
		[Register ("PING")]
		public const int Ping = (int) 9;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketOpcode']/field[@name='PONG']"
		[Register ("PONG")]
		public const int Pong = (int) 10;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='WebSocketOpcode']/field[@name='TEXT']"
		[Register ("TEXT")]
		public const int Text = (int) 1;
		/// <summary>
		/// Holds the JNI class name and managed type for all lookups. It is shared by every member
		/// below, so the name string must match the Java class path exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/websocket/WebSocketOpcode", typeof (WebSocketOpcode));

		/// <summary>
		/// Gives the raw JNI class handle, resolved through _members, for code that needs the
		/// jclass itself.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The base Java.Lang.Object compares these against the runtime type to tell calls on this
		/// exact type from calls on a managed subclass.
		/// </summary>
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
		/// Wraps an existing Java object; transfer decides whether the wrapper takes over or copies
		/// the incoming JNI reference.
		/// </summary>
		protected WebSocketOpcode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

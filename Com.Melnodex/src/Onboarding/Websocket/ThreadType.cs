/*
 * Managed wrapper for a four-valued Java enum that names kinds of worker threads. Each static
 * property reads the matching static field from Java on every access and wraps the returned
 * reference; none of them caches the result. `ValueOf` looks up a constant by its name, and
 * `Values` returns every constant as a managed array. All of these lookups go through the static
 * `_members` table, which is set up when the type is first used, so it is ready before any
 * property reads a field.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Runtime.CompilerServices;

namespace Com.Melnodex.Onboarding.Websocket {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='ThreadType']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/websocket/ThreadType", DoNotGenerateAcw=true)]
	public sealed class ThreadType : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='ThreadType']/field[@name='CONNECT_THREAD']"
		[Register ("CONNECT_THREAD")]
		public static global::Com.Melnodex.Onboarding.Websocket.ThreadType ConnectThread {
			get {
				// The key holds the field name and its type descriptor; both must match the Java
				// declaration, or the lookup fails.
				const string __id = "CONNECT_THREAD.Lcom/melnodex/onboarding/websocket/ThreadType;";

			try {
				// Reads the static field on each call, so every access costs a JNI round trip.
				var __rm = _members.StaticFields.GetObjectValue (__id);
				// The `!` states that the enum field holds an object, and `TransferLocalRef` lets
				// the wrapper take over the returned local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.ThreadType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='ThreadType']/field[@name='FINISH_THREAD']"
		[Register ("FINISH_THREAD")]
		public static global::Com.Melnodex.Onboarding.Websocket.ThreadType FinishThread {
			get {
				const string __id = "FINISH_THREAD.Lcom/melnodex/onboarding/websocket/ThreadType;";

			try {
				var __rm = _members.StaticFields.GetObjectValue (__id);
				// Same pattern as `ConnectThread`; only the field name differs.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.ThreadType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='ThreadType']/field[@name='READING_THREAD']"
		[Register ("READING_THREAD")]
		public static global::Com.Melnodex.Onboarding.Websocket.ThreadType ReadingThread {
			get {
				const string __id = "READING_THREAD.Lcom/melnodex/onboarding/websocket/ThreadType;";

			try {
				var __rm = _members.StaticFields.GetObjectValue (__id);
				// Java enum constants are single instances, so repeated reads refer to the same
				// Java object.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.ThreadType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='ThreadType']/field[@name='WRITING_THREAD']"
		[Register ("WRITING_THREAD")]
		public static global::Com.Melnodex.Onboarding.Websocket.ThreadType WritingThread {
			get {
				const string __id = "WRITING_THREAD.Lcom/melnodex/onboarding/websocket/ThreadType;";

			try {
				var __rm = _members.StaticFields.GetObjectValue (__id);
				// The empty `finally` blocks in these getters do no cleanup, because the field
				// read needs no local arguments.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.ThreadType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
			}
			}
		}

		/// <summary>
		/// Declared after the enum properties, but it is a static field, so it is initialized
		/// before any of those properties can run.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/websocket/ThreadType", typeof (ThreadType));

		internal static nint class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Internal, because managed code gets instances only from the static fields, `ValueOf` or
		/// `Values`, never by constructing one.
		/// </summary>
		internal ThreadType (nint javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='ThreadType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/websocket/ThreadType;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Websocket.ThreadType ValueOf (string? name)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/websocket/ThreadType;";
			// The name is turned into a Java string local reference, which the `finally` block
			// deletes whether or not the call throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java's enum `valueOf` needs the exact constant name, for example
				// "READING_THREAD", and throws if no constant matches.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Websocket.ThreadType> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.websocket']/class[@name='ThreadType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/melnodex/onboarding/websocket/ThreadType;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Websocket.ThreadType[] Values ()
		{
			const string __id = "values.()[Lcom/melnodex/onboarding/websocket/ThreadType;";
				// A single static call with no arguments; Java's enum `values()` returns a new
				// array on each call.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Turns the Java array into a managed array of wrappers and takes over the
				// returned local reference.
				return (global::Com.Melnodex.Onboarding.Websocket.ThreadType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Onboarding.Websocket.ThreadType))!;
		}
	}
}

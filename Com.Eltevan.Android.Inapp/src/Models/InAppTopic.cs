/*
 * Wraps a Java topic model, InAppTopic, and a helper class, InAppTopic$Companion, that converts
 * between topics and org.json values. In C#, InAppTopic adds only constructors to its base class:
 * one with no arguments and one taking a code string and a Channel. The Companion methods are
 * instance methods, so a caller needs a Companion object to use them. Each one turns its arguments
 * into JNI values, makes a non-virtual Java call and wraps the returned reference. Its finally
 * block frees the local references it created and keeps the argument wrappers alive. Topics turn
 * into JSON from an array, an IList or a single topic, and come back from JSON, given a Context,
 * as one topic or as a list.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Inapp.Models {


	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppTopic']"
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/models/InAppTopic", DoNotGenerateAcw=true)]
	public sealed class InAppTopic : global::Com.Eltevan.Android.Commons.Models.CoreTopic {
		/// <summary>
		/// Handle of the Java class InAppTopic, taken from the outer member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base class the InAppTopic member table, so lookups use this JNI class name
		/// rather than the base class's name.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType below, names the Java class and the C# type the table was
		/// built for.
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
		/// Wraps a Java InAppTopic that already exists. It is internal, so C# callers outside the
		/// assembly use the public constructors.
		/// </summary>
		internal InAppTopic (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppTopic']/constructor[@name='InAppTopic' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe InAppTopic () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already attached to this wrapper.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The no-argument Java constructor needs no argument buffer, so null is passed.
			const string __id = "()V";
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppTopic']/constructor[@name='InAppTopic' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='com.eltevan.android.commons.models.Channel']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Lcom/eltevan/android/commons/models/Channel;)V", "")]
		public unsafe InAppTopic (string? code, global::Com.Eltevan.Android.Commons.Models.Channel? channel) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the no-argument constructor.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The code string becomes a Java string held as a local reference; the finally block
			// deletes it.
			IntPtr native_code = JNIEnv.NewString (code);
			try {
				const string __id = "(Ljava/lang/String;Lcom/eltevan/android/commons/models/Channel;)V";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_code);
				// The channel is sent as its raw handle, and a null channel is sent as
				// IntPtr.Zero, which Java sees as null.
				__args [1] = new global::Java.Interop.JniArgumentValue ((channel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) channel).Handle);
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				// FinishCreateInstance runs only after SetHandle has bound the new object, as in
				// the other constructors.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_code);
				// Keeps the channel wrapper reachable until the Java constructor has returned,
				// because only its handle was sent to Java.
				GC.KeepAlive (channel);
			}
		}

	/// <summary>
	/// Nested inside InAppTopic in C#, but it wraps the separate Java class InAppTopic$Companion,
	/// which has its own member table.
	/// </summary>
	[global::Android.Runtime.Register ("com/eltevan/android/inapp/models/InAppTopic$Companion", DoNotGenerateAcw=true)]
	public sealed class Companion : global::Java.Lang.Object {
		/// <summary>
		/// Class handle from Companion's own table.
		/// </summary>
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
		/// Wraps an existing Java Companion reference without creating a new one.
		/// </summary>
		internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppTopic.Companion']/constructor[@name='InAppTopic.Companion' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.internal.DefaultConstructorMarker']]"
		[global::Android.Runtime.Register (".ctor", "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V", "")]
		public unsafe Companion (global::Kotlin.Jvm.Internal.DefaultConstructorMarker? _constructor_marker) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the outer constructors.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				const string __id = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null marker is sent to Java as null.
				__args [0] = new global::Java.Interop.JniArgumentValue (_constructor_marker == null ? IntPtr.Zero : ((global::Java.Lang.Object) _constructor_marker).Handle);
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the marker wrapper reachable until the Java constructor returns.
				GC.KeepAlive (_constructor_marker);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppTopic.Companion']/method[@name='jsonArrayFromTopicArray' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.inapp.models.InAppTopic[]'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("jsonArrayFromTopicArray", "([Lcom/eltevan/android/inapp/models/InAppTopic;Z)Lorg/json/JSONArray;", "")]
		public unsafe global::Org.Json.JSONArray? JsonArrayFromTopicArray (global::Com.Eltevan.Android.Inapp.Models.InAppTopic[]? topics, bool isFromSubscribe)
		{
			// NewArray builds a Java array holding the topics' Java references. For example, a
			// two-element array reaches Java as an array of length 2 with the same order.
			IntPtr native_topics = JNIEnv.NewArray (topics);
			try {
				const string __id = "jsonArrayFromTopicArray.([Lcom/eltevan/android/inapp/models/InAppTopic;Z)Lorg/json/JSONArray;";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_topics);
				// isFromSubscribe is sent as a jboolean; its effect on the result is decided by
				// the Java method.
				__args [1] = new global::Java.Interop.JniArgumentValue (isFromSubscribe);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The JSONArray wrapper takes over the returned local reference; a null Java
				// result gives null.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// After the call, the elements are copied back into the C# array, so any element
				// the Java method replaced shows up there. The copy-back and the delete are both
				// skipped when topics is null.
				if (topics != null) {
					JNIEnv.CopyArray (native_topics, topics);
					JNIEnv.DeleteLocalRef (native_topics);
				}
				// Keeps the C# array reachable until the Java call has returned.
				GC.KeepAlive (topics);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppTopic.Companion']/method[@name='jsonArrayFromTopicArrayList' and count(parameter)=1 and parameter[1][@type='java.util.ArrayList']]"
		[global::Android.Runtime.Register ("jsonArrayFromTopicArrayList", "(Ljava/util/ArrayList;)Lorg/json/JSONArray;", "")]
		public unsafe global::Org.Json.JSONArray? JsonArrayFromTopicArrayList (global::System.Collections.Generic.IList<global::Com.Eltevan.Android.Inapp.Models.InAppTopic>? topics)
		{
			// ToLocalJniHandle turns the IList into a local reference to a Java list for the
			// ArrayList parameter. The finally block deletes that reference.
			IntPtr native_topics = global::Android.Runtime.JavaList<global::Com.Eltevan.Android.Inapp.Models.InAppTopic>.ToLocalJniHandle (topics);
			try {
				const string __id = "jsonArrayFromTopicArrayList.(Ljava/util/ArrayList;)Lorg/json/JSONArray;";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_topics);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The returned JSONArray wrapper takes over the local reference; a null result
				// gives null.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_topics);
				// Keeps the C# list reachable until the Java call has returned.
				GC.KeepAlive (topics);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppTopic.Companion']/method[@name='jsonFromTopic' and count(parameter)=1 and parameter[1][@type='com.eltevan.android.inapp.models.InAppTopic']]"
		[global::Android.Runtime.Register ("jsonFromTopic", "(Lcom/eltevan/android/inapp/models/InAppTopic;)Lorg/json/JSONObject;", "")]
		public unsafe global::Org.Json.JSONObject? JsonFromTopic (global::Com.Eltevan.Android.Inapp.Models.InAppTopic? topic)
		{
			try {
				const string __id = "jsonFromTopic.(Lcom/eltevan/android/inapp/models/InAppTopic;)Lorg/json/JSONObject;";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// The single topic is sent as its handle, and a null topic reaches Java as null.
				__args [0] = new global::Java.Interop.JniArgumentValue (topic == null ? IntPtr.Zero : ((global::Java.Lang.Object) topic).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The JSONObject wrapper takes over the returned local reference; a null result
				// gives null.
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (topic);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppTopic.Companion']/method[@name='topicArrayFromJson' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='org.json.JSONObject']]"
		[global::Android.Runtime.Register ("topicArrayFromJson", "(Landroid/content/Context;Lorg/json/JSONObject;)Ljava/util/ArrayList;", "")]
		public unsafe global::System.Collections.Generic.IList<global::Com.Eltevan.Android.Inapp.Models.InAppTopic>? TopicArrayFromJson (global::Android.Content.Context? context, global::Org.Json.JSONObject? json)
		{
			try {
				const string __id = "topicArrayFromJson.(Landroid/content/Context;Lorg/json/JSONObject;)Ljava/util/ArrayList;";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// The Context and the JSON object are sent as raw handles, and the finally block
				// keeps both wrappers alive during the call.
				__args [0] = new global::Java.Interop.JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (json == null ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// FromJniHandle returns a JavaList of InAppTopic that wraps the returned Java
				// ArrayList and takes over its local reference. A null Java result gives null.
				return global::Android.Runtime.JavaList<global::Com.Eltevan.Android.Inapp.Models.InAppTopic>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (json);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.inapp.models']/class[@name='InAppTopic.Companion']/method[@name='topicFromJson' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='org.json.JSONObject']]"
		[global::Android.Runtime.Register ("topicFromJson", "(Landroid/content/Context;Lorg/json/JSONObject;)Lcom/eltevan/android/inapp/models/InAppTopic;", "")]
		public unsafe global::Com.Eltevan.Android.Inapp.Models.InAppTopic? TopicFromJson (global::Android.Content.Context? context, global::Org.Json.JSONObject? json)
		{
			try {
				const string __id = "topicFromJson.(Landroid/content/Context;Lorg/json/JSONObject;)Lcom/eltevan/android/inapp/models/InAppTopic;";
				var __args = stackalloc global::Java.Interop.JniArgumentValue [2];
				// As in TopicArrayFromJson, null arguments are sent to Java as null handles.
				__args [0] = new global::Java.Interop.JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				__args [1] = new global::Java.Interop.JniArgumentValue (json == null ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The single InAppTopic wrapper takes over the returned local reference; a null
				// result gives null.
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Inapp.Models.InAppTopic> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (context);
				GC.KeepAlive (json);
			}
		}
		/// <summary>
		/// Companion's member table, keyed by the $Companion class name and used by its constructor
		/// and its five methods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/models/InAppTopic$Companion", typeof (Companion));
	}

	/// <summary>
	/// Member table for InAppTopic itself, used by its class handle and its two public
	/// constructors.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/inapp/models/InAppTopic", typeof (InAppTopic));
	}
}

/*
 * Exposes a Java topic model, a subclass of CoreTopic, to C#. Two constructors create the Java
 * object, and four static methods convert Topic objects to JSON and back by calling the Java
 * implementation over JNI. Strings and arrays are turned into JNI local references for each call
 * and released afterwards, and argument wrappers are kept alive until Java returns. Each result
 * comes back as a new managed wrapper or array built from the local reference Java returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Push.Models
{
	/// <summary>
	/// <para>
	///   Class to generate Topic object for Push Notification feature. This object is able to convert from json where the values of the object are stored to a json string from the values of the object.
	/// </para>
	/// <para><para>   <see cref="Org.Json.JSONObject"/>  </para><simplesectsep></simplesectsep><para>   <see cref="Com.Eltevan.Android.Push.Models.Topic.TopicFromJson"/>  </para><simplesectsep></simplesectsep><para>   <see cref="Com.Eltevan.Android.Commons.Models.Channel"/>         </para></para>
	/// </summary>
	[global::Android.Runtime.Register ("com/eltevan/android/push/models/Topic", DoNotGenerateAcw=true)]
	public class Topic : global::Com.Eltevan.Android.Commons.Models.CoreTopic {

		/// <summary>
		/// Member table that all constructors and static JSON converters of this class use to
		/// resolve their Java method IDs.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/push/models/Topic", typeof (global::Com.Eltevan.Android.Push.Models.Topic));
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Returns this class's table, not the CoreTopic one, so calls are made against the
			// Java Topic class.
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
		/// Hides the CoreTopic class reference so this type reports its own Java class handle.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Wraps an existing Java Topic; used when a Java method returns one, as in TopicFromJson.
		/// </summary>
		protected Topic (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// <para>Constructor</para>
		/// </summary>
		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe Topic () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The object is already bound to a Java instance, so the no-argument Java constructor
			// is not run again.
			if (Handle != IntPtr.Zero)
				return;

			// No arguments, so null is passed for the argument block; SetHandle sits between Start
			// and Finish so the peer is bound before the Java constructor runs.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// <para>Constructor</para>
		/// </summary>
		/// <java-name>
		/// &lt;init&gt;
		/// </java-name>
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;ZZLjava/lang/String;Lcom/eltevan/android/commons/models/Channel;)V", "")]
		public unsafe Topic (string? code, string? name, bool visible, bool subscribe, string? parentCode, global::Com.Eltevan.Android.Commons.Models.Channel? channel) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// All three strings become local references before the try block and are deleted in
			// its finally block, so they are released even if construction throws.
			IntPtr native_code = JNIEnv.NewString (code);
			IntPtr native_name = JNIEnv.NewString (name);
			IntPtr native_parentCode = JNIEnv.NewString (parentCode);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [6];
				__args [0] = new JniArgumentValue (native_code);
				__args [1] = new JniArgumentValue (native_name);
				// The two flags are passed as Java booleans in slots two and three, between name
				// and parentCode, matching the Java signature.
				__args [2] = new JniArgumentValue (visible);
				__args [3] = new JniArgumentValue (subscribe);
				__args [4] = new JniArgumentValue (native_parentCode);
				__args [5] = new JniArgumentValue ((channel == null) ? IntPtr.Zero : ((global::Java.Lang.Object) channel).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/lang/String;ZZLjava/lang/String;Lcom/eltevan/android/commons/models/Channel;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/lang/String;ZZLjava/lang/String;Lcom/eltevan/android/commons/models/Channel;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_code);
				JNIEnv.DeleteLocalRef (native_name);
				JNIEnv.DeleteLocalRef (native_parentCode);
				global::System.GC.KeepAlive (channel);
			}
		}

		/// <summary>
		/// <para>Method to get a json array from a json value</para>
		/// </summary>
		/// <returns>
		/// <para>JSONArray</para>
		/// </returns>
		/// <java-name>
		/// jsonArrayFromTopicArray
		/// </java-name>
		[global::Android.Runtime.Register ("jsonArrayFromTopicArray", "([Lcom/eltevan/android/push/models/Topic;)Lorg/json/JSONArray;", "")]
		public static unsafe global::Org.Json.JSONArray? JsonArrayFromTopicArray (global::Com.Eltevan.Android.Push.Models.Topic?[]? topics)
		{
			// Copies the managed Topic array into a new Java array for the static call.
			IntPtr native_topics = JNIEnv.NewArray (topics);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_topics);
				// Static call, so no instance is needed; the Java method gets only the array.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("jsonArrayFromTopicArray.([Lcom/eltevan/android/push/models/Topic;)Lorg/json/JSONArray;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONArray> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// After the call the Java elements are copied back into the caller's array before
				// the local array reference is deleted; a null array skips both steps.
				if (topics is not null) {
					JNIEnv.CopyArray (native_topics, topics);
					JNIEnv.DeleteLocalRef (native_topics);
				}
				global::System.GC.KeepAlive (topics);
			}
		}

		/// <summary>
		/// <para>Method to get a json from a Topic object</para>
		/// </summary>
		/// <returns>
		/// <para>JSONObject</para>
		/// </returns>
		/// <java-name>
		/// jsonFromTopic
		/// </java-name>
		[global::Android.Runtime.Register ("jsonFromTopic", "(Lcom/eltevan/android/push/models/Topic;)Lorg/json/JSONObject;", "")]
		public static unsafe global::Org.Json.JSONObject? JsonFromTopic (global::Com.Eltevan.Android.Push.Models.Topic? topic)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Topic is already a Java object wrapper, so its handle is read directly with no
				// cast.
				__args [0] = new JniArgumentValue ((topic == null) ? IntPtr.Zero : topic.Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("jsonFromTopic.(Lcom/eltevan/android/push/models/Topic;)Lorg/json/JSONObject;", __args);
				return global::Java.Lang.Object.GetObject<global::Org.Json.JSONObject> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (topic);
			}
		}

		/// <summary>
		/// <para>Method to get a Topic array from a json</para>
		/// </summary>
		/// <returns>
		/// <para>Topic Array</para>
		/// </returns>
		/// <java-name>
		/// topicArrayFromJson
		/// </java-name>
		[global::Android.Runtime.Register ("topicArrayFromJson", "(Lorg/json/JSONObject;)[Lcom/eltevan/android/push/models/Topic;", "")]
		public static unsafe global::Com.Eltevan.Android.Push.Models.Topic?[]? TopicArrayFromJson (global::Org.Json.JSONObject? json)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((json == null) ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
				// Static call that gets back a Java Topic array from one JSON object.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("topicArrayFromJson.(Lorg/json/JSONObject;)[Lcom/eltevan/android/push/models/Topic;", __args);
				// GetArray builds a managed Topic array, wrapping each element, and owns the
				// returned local reference.
				return (global::Com.Eltevan.Android.Push.Models.Topic?[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Eltevan.Android.Push.Models.Topic));
			} finally {
				global::System.GC.KeepAlive (json);
			}
		}

		/// <summary>
		/// <para>Method to get a Topic object from a json</para>
		/// </summary>
		/// <returns>
		/// <para>Topic</para>
		/// </returns>
		/// <java-name>
		/// topicFromJson
		/// </java-name>
		[global::Android.Runtime.Register ("topicFromJson", "(Lorg/json/JSONObject;)Lcom/eltevan/android/push/models/Topic;", "")]
		public static unsafe global::Com.Eltevan.Android.Push.Models.Topic? TopicFromJson (global::Org.Json.JSONObject? json)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((json == null) ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
				// Static Java factory call; its result is wrapped through the protected handle
				// constructor.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("topicFromJson.(Lorg/json/JSONObject;)Lcom/eltevan/android/push/models/Topic;", __args);
				// A null Java result comes back as null, so callers must check before using the
				// Topic.
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Push.Models.Topic> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (json);
			}
		}
	}
}

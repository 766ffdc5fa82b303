/*
 * Wraps a Java object of class com/eltevan/android/commons/models/CoreExternalApp so managed code
 * can create and use it through JNI. The two public constructors create the Java instance and bind
 * its handle to this managed peer. The Id, Name and AndroidCode properties each forward to the
 * matching Java getter or setter on that instance. Every call goes through the one static _members
 * table, which looks up the Java class and its methods by JNI signature. Strings are passed to
 * Java as JNI local references, which are created just before each call and deleted right after
 * it.
 */
using System;

namespace Com.Eltevan.Android.Commons.Models
{

	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='CoreExternalApp']"
	[global::Android.Runtime.Register ("com/eltevan/android/commons/models/CoreExternalApp", DoNotGenerateAcw=true)]
	public sealed class CoreExternalApp : global::Java.Lang.Object {
		/// <summary>
		/// Raw JNI class handle read from the shared _members table, so it names the same Java
		/// class as every other member here.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The Java class name given here must match the Register attribute on the class, because
		/// every constructor and property below resolves its JNI method through this table.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CQ1803:Simplify 'Xxx<bool>(bool, string)'", Justification = "Current style more clearly communicates which constructor is being invoked")]
		static readonly global::Java.Interop.JniPeerMembers _members =
			new global::Android.Runtime.XAPeerMembers ("com/eltevan/android/commons/models/CoreExternalApp", typeof (CoreExternalApp));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			// Returns the same class handle as class_ref; the base Java.Lang.Object uses it as the
			// class that calls on this peer are resolved against.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java reference that already exists; transfer tells whether this peer takes over
		/// that reference or leaves it with the caller.
		/// </summary>
		internal CoreExternalApp (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='CoreExternalApp']/constructor[@name='CoreExternalApp' and count(parameter)=3 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.String']]"
		[global::Android.Runtime.Register (".ctor", "(ILjava/lang/String;Ljava/lang/String;)V", "")]
		public unsafe CoreExternalApp (int id, string? name, string? androidCode)
			: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java instance is already attached to this peer, so the
			// constructor returns rather than creating a second one.
			if (Handle != global::System.IntPtr.Zero)
				return;

			global::System.IntPtr native_name = global::Android.Runtime.JNIEnv.NewString (name);
			global::System.IntPtr native_androidCode = global::Android.Runtime.JNIEnv.NewString (androidCode);
			try {
				// Three argument slots, in the order of the
				// "(ILjava/lang/String;Ljava/lang/String;)V" signature: the int id first, then
				// name, then androidCode.
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [3];
				__args[0] = new global::Java.Interop.JniArgumentValue (id);
				__args[1] = new global::Java.Interop.JniArgumentValue (native_name);
				__args[2] = new global::Java.Interop.JniArgumentValue (native_androidCode);
				// StartCreateInstance returns a reference to the new Java object. SetHandle then
				// binds it to this peer with TransferLocalRef, so this peer now owns that local
				// reference. FinishCreateInstance completes construction using the same signature
				// and arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(ILjava/lang/String;Ljava/lang/String;)V", this.GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(ILjava/lang/String;Ljava/lang/String;)V", this, __args);
			} finally {
				// Deleting both string references in finally releases them even when creating the
				// instance throws.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_androidCode);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='CoreExternalApp']/constructor[@name='CoreExternalApp' and count(parameter)=1 and parameter[1][@type='org.json.JSONObject']]"
		[global::Android.Runtime.Register (".ctor", "(Lorg/json/JSONObject;)V", "")]
		public unsafe CoreExternalApp (global::Org.Json.JSONObject? json)
			: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != global::System.IntPtr.Zero)
				return;

			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null json is passed to Java as a null reference instead of failing here.
				__args[0] = new global::Java.Interop.JniArgumentValue ((json == null) ? IntPtr.Zero : ((global::Java.Lang.Object) json).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/json/JSONObject;)V", this.GetType (), __args);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/json/JSONObject;)V", this, __args);
			} finally {
				// Only json's raw Handle went to Java, so this keeps the managed wrapper reachable
				// until the call has finished and stops it from being collected during the call.
				global::System.GC.KeepAlive (json);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='CoreExternalApp']/method[@name='getAndroidCode' and count(parameter)=0]"
		public unsafe string? AndroidCode {
			[global::Android.Runtime.Register ("getAndroidCode", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getAndroidCode.()Ljava/lang/String;";
				try {
					// Nonvirtual JNI call: it runs this class's getAndroidCode implementation
					// directly instead of dispatching through the object's runtime class.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// GetString copies the Java string into a managed string, and with
					// TransferLocalRef it also releases the returned local reference.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setAndroidCode", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setAndroidCode.(Ljava/lang/String;)V";
				// The value becomes a local JNI string that lives only for this call and is freed
				// in the finally block.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='CoreExternalApp']/method[@name='getId' and count(parameter)=0]"
		public unsafe int Id {
			[global::Android.Runtime.Register ("getId", "()I", "")]
			get {
				const string __id = "getId.()I";
				try {
					// The int comes straight back from JNI with no reference to release, so the
					// empty try/finally does no cleanup.
					var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setId", "(I)V", "")]
			set {
				const string __id = "setId.(I)V";
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					// The primitive value is passed as it is; unlike the string setters, there is
					// no local reference to delete afterwards.
					__args [0] = new global::Java.Interop.JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.commons.models']/class[@name='CoreExternalApp']/method[@name='getName' and count(parameter)=0]"
		public unsafe string? Name {
			[global::Android.Runtime.Register ("getName", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getName.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Same conversion as the AndroidCode getter: the Java string is copied into a
					// managed string and its local reference is released.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setName", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setName.(Ljava/lang/String;)V";
				// Same steps as the AndroidCode setter: create the local reference, pass it, then
				// delete it in finally.
				IntPtr native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
					__args [0] = new global::Java.Interop.JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

	}
}

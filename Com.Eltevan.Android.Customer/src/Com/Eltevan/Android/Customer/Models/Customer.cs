/*
 * Wraps a Java customer object so .NET code can create one and read or write its four string
 * properties. Both constructors build the Java object through the shared _members table and bind
 * its handle to this peer. Each property getter and setter then calls the matching Java get or set
 * method nonvirtually on that handle, converting between Java and .NET strings. A Java null comes
 * back as a null string, and a null .NET string is sent as a Java null. Nothing is cached on the
 * .NET side, so every read and write crosses into Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Customer.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='Customer']"
	[global::Android.Runtime.Register ("com/eltevan/android/customer/models/Customer", DoNotGenerateAcw=true)]
	public sealed partial class Customer : global::Java.Lang.Object {
		/// <summary>
		/// Shared by all instances, _members names the Java class and resolves method IDs from the
		/// name-and-signature strings used below, such as getApplicationId.()Ljava/lang/String;.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/customer/models/Customer", typeof (Customer));

		/// <summary>
		/// Hides the inherited class_ref, so lookups made through this type get the Java class
		/// handle for this class instead of the base class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the Java.Lang.Object base this class's Java handle
		/// and managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists. transfer tells the base whether this peer takes
		/// over the given reference or leaves it with the caller.
		/// </summary>
		internal Customer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='Customer']/constructor[@name='Customer' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe Customer (global::Android.Content.Context context)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Stops when a Java handle is already attached, so a second Java object is not created
			// for the same peer.
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue[1];
				// A null context is passed to Java as a null reference instead of throwing here.
				__args [0] = new JniArgumentValue (((object) context) == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;)V", GetType (), __args);
				// The handle must be bound before FinishCreateInstance, because that call is given
				// this peer and acts on the object just created. TransferLocalRef hands the local
				// reference over to the peer so it is not leaked.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;)V", this, __args);
			} finally {
				// Keeps the managed context wrapper reachable until the Java call is done, so the
				// handle copied into __args stays valid throughout.
				global::System.GC.KeepAlive (context);
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='Customer']/constructor[@name='Customer' and count(parameter)=2 and parameter[1][@type='android.content.Context'] and parameter[2][@type='org.json.JSONObject']]"
		[Register (".ctor", "(Landroid/content/Context;Lorg/json/JSONObject;)V", "")]
		public unsafe Customer (global::Android.Content.Context context, global::Org.Json.JSONObject jsonObject)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			try {
				var __args = stackalloc JniArgumentValue[2];
				__args [0] = new JniArgumentValue (((object) context) == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// Either argument may be null, and each null is sent to Java as a null reference.
				__args [1] = new JniArgumentValue (((object) jsonObject) == null ? IntPtr.Zero : ((global::Java.Lang.Object) jsonObject).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Landroid/content/Context;Lorg/json/JSONObject;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Landroid/content/Context;Lorg/json/JSONObject;)V", this, __args);
			} finally {
				global::System.GC.KeepAlive (context);
				global::System.GC.KeepAlive (jsonObject);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='Customer']/method[@name='getApplicationId' and count(parameter)=0]"
		public unsafe string? ApplicationId {
			[Register ("getApplicationId", "()Ljava/lang/String;", "")]
			get {
				// The id joins the Java method name and its JNI signature, and _members uses it to
				// find the method ID.
				const string __id = "getApplicationId.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// GetString turns the returned Java string into a .NET string and frees the
					// local reference. A Java null yields null.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setApplicationId", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setApplicationId.(Ljava/lang/String;)V";
				// NewString returns a Java local reference for value, or a zero handle when value
				// is null, which Java receives as null.
				var native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// A local reference exists only for a non-null value, so only then is there
					// one to delete. The delete runs even if the Java call throws.
					if (value != null)
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='Customer']/method[@name='getCreatedAt' and count(parameter)=0]"
		public unsafe string? CreatedAt {
			[Register ("getCreatedAt", "()Ljava/lang/String;", "")]
			get {
				// CreatedAt, CustomerId and UpdatedAt follow the same get and set steps as
				// ApplicationId, each bound to its own Java getter and setter by name and
				// signature.
				const string __id = "getCreatedAt.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setCreatedAt", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setCreatedAt.(Ljava/lang/String;)V";
				var native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					if (value != null)
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='Customer']/method[@name='getCustomerId' and count(parameter)=0]"
		public unsafe string? CustomerId {
			[Register ("getCustomerId", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getCustomerId.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setCustomerId", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setCustomerId.(Ljava/lang/String;)V";
				var native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					if (value != null)
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='Customer']/method[@name='getUpdatedAt' and count(parameter)=0]"
		public unsafe string? UpdatedAt {
			[Register ("getUpdatedAt", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getUpdatedAt.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[Register ("setUpdatedAt", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setUpdatedAt.(Ljava/lang/String;)V";
				var native_value = global::Android.Runtime.JNIEnv.NewString (value);
				try {
					var __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					if (value != null)
						global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

	}
}

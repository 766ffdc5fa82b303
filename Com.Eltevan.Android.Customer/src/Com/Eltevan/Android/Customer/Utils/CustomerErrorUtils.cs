/*
 * Wraps the Java singleton CustomerErrorUtils, whose two ShowError overloads take either a
 * CustomerErrorCode or a boxed Java Integer, plus a message. Both overloads convert the message
 * into a Java string and call the Java method nonvirtually through _members. Each then wraps the
 * returned Java object as a managed CustomerErrorModel and frees the string reference afterwards.
 * The two differ only in their first parameter type and in the signature key that selects the Java
 * overload.
 */
using System;
using Android.Runtime;
using Java.Interop;
using System.Runtime.CompilerServices;
using System.Diagnostics.CodeAnalysis;

namespace Com.Eltevan.Android.Customer.Utils {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.customer.utils']/class[@name='CustomerErrorUtils']"
	[global::Android.Runtime.Register ("com/eltevan/android/customer/utils/CustomerErrorUtils", DoNotGenerateAcw=true)]
	public sealed class CustomerErrorUtils : global::Java.Lang.Object {
		/// <java-name>
		/// INSTANCE
		/// </java-name>
		[global::Android.Runtime.Register ("INSTANCE")]
		public static global::Com.Eltevan.Android.Customer.Utils.CustomerErrorUtils Instance {
			get {
				// Same singleton read as CustomerEltevan.Instance: a null field gives null.
				const string __id = "INSTANCE.Lcom/eltevan/android/customer/utils/CustomerErrorUtils;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Customer.Utils.CustomerErrorUtils> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal CustomerErrorUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Every key used by the two ShowError overloads is resolved against the Java class named
		/// here.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("com/eltevan/android/customer/utils/CustomerErrorUtils", typeof (CustomerErrorUtils));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.utils']/class[@name='CustomerErrorUtils']/method[@name='showError' and count(parameter)=2 and parameter[1][@type='com.eltevan.android.customer.models.CustomerErrorCode'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("showError", "(Lcom/eltevan/android/customer/models/CustomerErrorCode;Ljava/lang/String;)Lcom/eltevan/android/customer/models/CustomerErrorModel;", "")]
		public unsafe global::Com.Eltevan.Android.Customer.Models.CustomerErrorModel? ShowError (global::Com.Eltevan.Android.Customer.Models.CustomerErrorCode? errorCode, string? messageDescription)
		{
			// A null messageDescription becomes Java null; otherwise this is a new local string
			// reference, which the finally block deletes.
			IntPtr native_messageDescription = JNIEnv.NewString (messageDescription);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A call with a bare null as the first argument does not compile, because null
				// fits both CustomerErrorCode and Java.Lang.Integer; cast it to choose an
				// overload.
				__args [0] = new JniArgumentValue (errorCode == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				__args [1] = new JniArgumentValue (native_messageDescription);
				// InvokeNonvirtualObjectMethod returns a local reference to the result. GetObject
				// wraps it and TransferLocalRef releases that reference, and a Java null result
				// comes back as null.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("showError.(Lcom/eltevan/android/customer/models/CustomerErrorCode;Ljava/lang/String;)Lcom/eltevan/android/customer/models/CustomerErrorModel;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Customer.Models.CustomerErrorModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The return value is already built before this block runs, so deleting the string
				// reference here cannot affect the result.
				global::System.GC.KeepAlive (errorCode);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_messageDescription);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.utils']/class[@name='CustomerErrorUtils']/method[@name='showError' and count(parameter)=2 and parameter[1][@type='java.lang.Integer'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("showError", "(Ljava/lang/Integer;Ljava/lang/String;)Lcom/eltevan/android/customer/models/CustomerErrorModel;", "")]
		public unsafe global::Com.Eltevan.Android.Customer.Models.CustomerErrorModel? ShowError (global::Java.Lang.Integer? errorId, string? messageDescription)
		{
			// Same flow as the overload above. Only the first parameter type and the signature key
			// differ, and they must change together or the lookup will not find the Java method.
			IntPtr native_messageDescription = JNIEnv.NewString (messageDescription);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// errorId is a Java Integer object, not an int: its handle is passed, and a null
				// errorId reaches Java as null.
				__args [0] = new JniArgumentValue (errorId == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorId).Handle);
				__args [1] = new JniArgumentValue (native_messageDescription);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("showError.(Ljava/lang/Integer;Ljava/lang/String;)Lcom/eltevan/android/customer/models/CustomerErrorModel;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Customer.Models.CustomerErrorModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (errorId);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_messageDescription);
			}
		}

	}
}

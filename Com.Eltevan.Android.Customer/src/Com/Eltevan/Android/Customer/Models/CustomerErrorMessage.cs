/*
 * Exposes the Java enum of customer error messages to .NET: two constants whose names match those
 * of CustomerErrorCode, a text ErrorMessage on each, and the valueOf and values lookups. Each
 * member goes through the shared _members table into Java on every call. Results are wrapped as
 * managed peers or converted to .NET strings. CustomerErrorModel pairs one of these values with a
 * CustomerErrorCode and a description.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Customer.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='CustomerErrorMessage']"
	[global::Android.Runtime.Register ("com/eltevan/android/customer/models/CustomerErrorMessage", DoNotGenerateAcw=true)]
	public sealed partial class CustomerErrorMessage : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='CustomerErrorMessage']/field[@name='CUSTOMER_GENERAL_ERROR']"
		[Register ("CUSTOMER_GENERAL_ERROR")]
		public static global::Com.Eltevan.Android.Customer.Models.CustomerErrorMessage CustomerGeneralError {
			get {
				// The static field is looked up by its name plus the enum's type signature, since
				// JNI needs both to find it. GetObject then yields the managed peer for that Java
				// constant.
				const string __id = "CUSTOMER_GENERAL_ERROR.Lcom/eltevan/android/customer/models/CustomerErrorMessage;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Customer.Models.CustomerErrorMessage> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='CustomerErrorMessage']/field[@name='CUSTOMER_NO_EXTERNAL_CODE']"
		[Register ("CUSTOMER_NO_EXTERNAL_CODE")]
		public static global::Com.Eltevan.Android.Customer.Models.CustomerErrorMessage CustomerNoExternalCode {
			get {
				const string __id = "CUSTOMER_NO_EXTERNAL_CODE.Lcom/eltevan/android/customer/models/CustomerErrorMessage;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Customer.Models.CustomerErrorMessage> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// All members of this type share it for class, field and method lookups. It is initialized
		/// before any of them first use it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/customer/models/CustomerErrorMessage", typeof (CustomerErrorMessage));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java enum constant. No public constructor is offered, so values come
		/// only from Java.
		/// </summary>
		internal CustomerErrorMessage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='CustomerErrorMessage']/method[@name='getErrorMessage' and count(parameter)=0]"
		public unsafe string? ErrorMessage {
			[Register ("getErrorMessage", "()Ljava/lang/String;", "")]
			get {
				// The Java getter is called nonvirtually, so the method of this exact Java class
				// runs. A Java null text becomes a null .NET string.
				const string __id = "getErrorMessage.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='CustomerErrorMessage']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/eltevan/android/customer/models/CustomerErrorMessage;", "")]
		public static unsafe global::Com.Eltevan.Android.Customer.Models.CustomerErrorMessage? ValueOf (string? value)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/eltevan/android/customer/models/CustomerErrorMessage;";
			// NewString gives a zero handle for a null name, so the DeleteLocalRef in the finally
			// block runs only for a non-null name.
			var native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// A Java null result maps to null here. Any other result is wrapped as a
				// CustomerErrorMessage peer.
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Customer.Models.CustomerErrorMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (value != null)
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='CustomerErrorMessage']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/eltevan/android/customer/models/CustomerErrorMessage;", "")]
		public static unsafe global::Com.Eltevan.Android.Customer.Models.CustomerErrorMessage[]? Values ()
		{
			const string __id = "values.()[Lcom/eltevan/android/customer/models/CustomerErrorMessage;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// The Java array is copied into a new managed array of peers and its local reference
			// is freed, so edits to the result stay on the .NET side.
			return (global::Com.Eltevan.Android.Customer.Models.CustomerErrorMessage[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Eltevan.Android.Customer.Models.CustomerErrorMessage));
		}

	}
}

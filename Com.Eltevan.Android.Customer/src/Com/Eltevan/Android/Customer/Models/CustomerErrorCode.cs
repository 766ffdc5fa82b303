/*
 * Exposes the Java enum of customer error codes to .NET: its two constants, the ErrorId each
 * carries, and the enum's valueOf and values lookups. Each constant is read from a Java static
 * field through _members on every access and wrapped as a CustomerErrorCode peer, and the other
 * members likewise call into Java every time. The constant names match those of
 * CustomerErrorMessage, and CustomerErrorModel takes one value of each.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Customer.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='CustomerErrorCode']"
	[global::Android.Runtime.Register ("com/eltevan/android/customer/models/CustomerErrorCode", DoNotGenerateAcw=true)]
	public sealed partial class CustomerErrorCode : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='CustomerErrorCode']/field[@name='CUSTOMER_GENERAL_ERROR']"
		[Register ("CUSTOMER_GENERAL_ERROR")]
		public static global::Com.Eltevan.Android.Customer.Models.CustomerErrorCode CustomerGeneralError {
			get {
				// Reads the static field CUSTOMER_GENERAL_ERROR by name and type signature.
				// GetObject returns a managed peer for the Java constant and frees the local
				// reference.
				const string __id = "CUSTOMER_GENERAL_ERROR.Lcom/eltevan/android/customer/models/CustomerErrorCode;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Customer.Models.CustomerErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='CustomerErrorCode']/field[@name='CUSTOMER_NO_EXTERNAL_CODE']"
		[Register ("CUSTOMER_NO_EXTERNAL_CODE")]
		public static global::Com.Eltevan.Android.Customer.Models.CustomerErrorCode CustomerNoExternalCode {
			get {
				const string __id = "CUSTOMER_NO_EXTERNAL_CODE.Lcom/eltevan/android/customer/models/CustomerErrorCode;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Customer.Models.CustomerErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Every member of the type uses this for its class, field and method lookups. It appears
		/// after the constant properties, but as a static readonly initializer it is set before its
		/// first use.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/customer/models/CustomerErrorCode", typeof (CustomerErrorCode));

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
		/// Wraps an existing Java enum constant. The type has no public constructor, so its values
		/// come only from Java.
		/// </summary>
		internal CustomerErrorCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='CustomerErrorCode']/method[@name='getErrorId' and count(parameter)=0]"
		public unsafe global::Java.Lang.Integer? ErrorId {
			[Register ("getErrorId", "()Ljava/lang/Integer;", "")]
			get {
				// ErrorId is a boxed Java Integer and may be null, so a caller must check it
				// before reading an int from it.
				const string __id = "getErrorId.()Ljava/lang/Integer;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='CustomerErrorCode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/eltevan/android/customer/models/CustomerErrorCode;", "")]
		public static unsafe global::Com.Eltevan.Android.Customer.Models.CustomerErrorCode? ValueOf (string? value)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/eltevan/android/customer/models/CustomerErrorCode;";
			// The name is sent as a Java string, and a null name is passed as a Java null. The
			// matching of the name is done by the Java enum.
			var native_value = global::Android.Runtime.JNIEnv.NewString (value);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The returned constant is wrapped as a managed peer, and the nullable return type
				// allows for a Java null.
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Customer.Models.CustomerErrorCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (value != null)
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_value);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='CustomerErrorCode']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/eltevan/android/customer/models/CustomerErrorCode;", "")]
		public static unsafe global::Com.Eltevan.Android.Customer.Models.CustomerErrorCode[]? Values ()
		{
			const string __id = "values.()[Lcom/eltevan/android/customer/models/CustomerErrorCode;";
			// values takes no arguments, so null is passed in place of an argument array.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray copies the Java array into a new managed array of CustomerErrorCode peers
			// and frees the local reference. Changing the returned array therefore does not change
			// anything in Java.
			return (global::Com.Eltevan.Android.Customer.Models.CustomerErrorCode[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Eltevan.Android.Customer.Models.CustomerErrorCode));
		}

	}
}

/*
 * Wraps a Java error model that holds a CustomerErrorCode, a CustomerErrorMessage and a
 * description string. The public constructor hands all three to the Java constructor. The
 * read-only properties and Component1 to Component3 read them back through Java getters, and Copy
 * asks Java for a model built from three given values. Enum arguments are passed as their existing
 * Java handles, while the description becomes a temporary Java string that is deleted once the
 * call ends. Nothing is stored on the .NET side, so each read crosses into Java and returns
 * whatever the Java object holds.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Customer.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='CustomerErrorModel']"
	[global::Android.Runtime.Register ("com/eltevan/android/customer/models/CustomerErrorModel", DoNotGenerateAcw=true)]
	public sealed partial class CustomerErrorModel : global::Java.Lang.Object {
		/// <summary>
		/// Shared by all instances for resolving the Java class, its constructor and its methods.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/customer/models/CustomerErrorModel", typeof (CustomerErrorModel));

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
		/// Wraps an existing Java model object. transfer says whether this peer takes ownership of
		/// the reference.
		/// </summary>
		internal CustomerErrorModel (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='CustomerErrorModel']/constructor[@name='CustomerErrorModel' and count(parameter)=3 and parameter[1][@type='com.eltevan.android.customer.models.CustomerErrorCode'] and parameter[2][@type='com.eltevan.android.customer.models.CustomerErrorMessage'] and parameter[3][@type='java.lang.String']]"
		[Register (".ctor", "(Lcom/eltevan/android/customer/models/CustomerErrorCode;Lcom/eltevan/android/customer/models/CustomerErrorMessage;Ljava/lang/String;)V", "")]
		public unsafe CustomerErrorModel (global::Com.Eltevan.Android.Customer.Models.CustomerErrorCode errorCode, global::Com.Eltevan.Android.Customer.Models.CustomerErrorMessage errorMessage, string? descriptionMessage)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java handle is already attached, so no second Java object is
			// made for this peer.
			if (Handle != IntPtr.Zero)
				return;

			// The description is converted before the try block so the finally block can delete
			// it. A null description yields a zero handle and reaches Java as null.
			var native_descriptionMessage = global::Android.Runtime.JNIEnv.NewString (descriptionMessage);
			try {
				var __args = stackalloc JniArgumentValue [3];
				// A null errorCode or errorMessage is sent to Java as a null reference instead of
				// being rejected here.
				__args [0] = new JniArgumentValue (((object) errorCode) == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				__args [1] = new JniArgumentValue (((object) errorMessage) == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorMessage).Handle);
				__args [2] = new JniArgumentValue (native_descriptionMessage);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lcom/eltevan/android/customer/models/CustomerErrorCode;Lcom/eltevan/android/customer/models/CustomerErrorMessage;Ljava/lang/String;)V", GetType (), __args);
				// Binding the handle before FinishCreateInstance lets that call act on the Java
				// object just made. Until this point Handle is zero.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lcom/eltevan/android/customer/models/CustomerErrorCode;Lcom/eltevan/android/customer/models/CustomerErrorMessage;Ljava/lang/String;)V", this, __args);
			} finally {
				// Cleanup runs whether the constructor call succeeds or throws. The description's
				// local reference is freed if one was made, and both enum wrappers are kept alive
				// until here so their handles in __args stay valid.
				if (descriptionMessage != null)
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_descriptionMessage);
				global::System.GC.KeepAlive (errorCode);
				global::System.GC.KeepAlive (errorMessage);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='CustomerErrorModel']/method[@name='getDescriptionMessage' and count(parameter)=0]"
		public unsafe string? DescriptionMessage {
			[Register ("getDescriptionMessage", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getDescriptionMessage.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// A null description on the Java object comes back as a null string.
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='CustomerErrorModel']/method[@name='getErrorCode' and count(parameter)=0]"
		public unsafe global::Com.Eltevan.Android.Customer.Models.CustomerErrorCode ErrorCode {
			[Register ("getErrorCode", "()Lcom/eltevan/android/customer/models/CustomerErrorCode;", "")]
			get {
				const string __id = "getErrorCode.()Lcom/eltevan/android/customer/models/CustomerErrorCode;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// GetObject wraps the returned Java enum constant as a CustomerErrorCode peer
					// and frees the local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Customer.Models.CustomerErrorCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='CustomerErrorModel']/method[@name='getErrorMessage' and count(parameter)=0]"
		public unsafe global::Com.Eltevan.Android.Customer.Models.CustomerErrorMessage ErrorMessage {
			[Register ("getErrorMessage", "()Lcom/eltevan/android/customer/models/CustomerErrorMessage;", "")]
			get {
				const string __id = "getErrorMessage.()Lcom/eltevan/android/customer/models/CustomerErrorMessage;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Same steps as ErrorCode, but the result is wrapped as a CustomerErrorMessage
					// peer.
					return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Customer.Models.CustomerErrorMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='CustomerErrorModel']/method[@name='component1' and count(parameter)=0]"
		[Register ("component1", "()Lcom/eltevan/android/customer/models/CustomerErrorCode;", "")]
		public unsafe global::Com.Eltevan.Android.Customer.Models.CustomerErrorCode Component1 ()
		{
			// Calls the Java component1 method and returns a CustomerErrorCode, the same type as
			// the ErrorCode property and the first constructor argument. This allows the model's
			// first value to be read by position.
			const string __id = "component1.()Lcom/eltevan/android/customer/models/CustomerErrorCode;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Customer.Models.CustomerErrorCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='CustomerErrorModel']/method[@name='component2' and count(parameter)=0]"
		[Register ("component2", "()Lcom/eltevan/android/customer/models/CustomerErrorMessage;", "")]
		public unsafe global::Com.Eltevan.Android.Customer.Models.CustomerErrorMessage Component2 ()
		{
			// Mirrors Component1 for the CustomerErrorMessage value, the type of the second
			// constructor argument.
			const string __id = "component2.()Lcom/eltevan/android/customer/models/CustomerErrorMessage;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Customer.Models.CustomerErrorMessage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='CustomerErrorModel']/method[@name='component3' and count(parameter)=0]"
		[Register ("component3", "()Ljava/lang/String;", "")]
		public unsafe string? Component3 ()
		{
			// Returns a string, the type of the third constructor argument, converted from Java
			// the same way as DescriptionMessage.
			const string __id = "component3.()Ljava/lang/String;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='CustomerErrorModel']/method[@name='copy' and count(parameter)=3 and parameter[1][@type='com.eltevan.android.customer.models.CustomerErrorCode'] and parameter[2][@type='com.eltevan.android.customer.models.CustomerErrorMessage'] and parameter[3][@type='java.lang.String']]"
		[Register ("copy", "(Lcom/eltevan/android/customer/models/CustomerErrorCode;Lcom/eltevan/android/customer/models/CustomerErrorMessage;Ljava/lang/String;)Lcom/eltevan/android/customer/models/CustomerErrorModel;", "")]
		public unsafe global::Com.Eltevan.Android.Customer.Models.CustomerErrorModel Copy (global::Com.Eltevan.Android.Customer.Models.CustomerErrorCode errorCode, global::Com.Eltevan.Android.Customer.Models.CustomerErrorMessage errorMessage, string? descriptionMessage)
		{
			// Copy is an instance call on this model. The three arguments are passed to Java in
			// constructor order.
			const string __id = "copy.(Lcom/eltevan/android/customer/models/CustomerErrorCode;Lcom/eltevan/android/customer/models/CustomerErrorMessage;Ljava/lang/String;)Lcom/eltevan/android/customer/models/CustomerErrorModel;";
			// As in the constructor, a null description becomes a zero handle, and the temporary
			// Java string is freed in the finally block.
			var native_descriptionMessage = global::Android.Runtime.JNIEnv.NewString (descriptionMessage);
			try {
				var __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (((object) errorCode) == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorCode).Handle);
				__args [1] = new JniArgumentValue (((object) errorMessage) == null ? IntPtr.Zero : ((global::Java.Lang.Object) errorMessage).Handle);
				__args [2] = new JniArgumentValue (native_descriptionMessage);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// The result is a peer for whatever object the Java copy method returns. This
				// model is not changed on the .NET side.
				return global::Java.Lang.Object.GetObject<global::Com.Eltevan.Android.Customer.Models.CustomerErrorModel> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				if (descriptionMessage != null)
					global::Android.Runtime.JNIEnv.DeleteLocalRef (native_descriptionMessage);
				// Keeps both enum wrappers alive until the Java call has finished using their
				// handles.
				global::System.GC.KeepAlive (errorCode);
				global::System.GC.KeepAlive (errorMessage);
			}
		}

	}
}

/*
 * Wraps the Java class com/eltevan/android/customer/models/CustomerField so .NET code can read its
 * key through JNI. The static _members table is resolved once and shared by every instance. Each
 * property read looks up a Java method by name and signature in that table and calls it on the
 * Java object this peer holds. The only constructor adopts an existing Java reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Eltevan.Android.Customer.Models {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='CustomerField']"
	[global::Android.Runtime.Register ("com/eltevan/android/customer/models/CustomerField", DoNotGenerateAcw=true)]
	public class CustomerField : global::Java.Lang.Object {
		/// <summary>
		/// Method lookups in this table go to the named Java class, so that name has to match the
		/// Register attribute above.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/eltevan/android/customer/models/CustomerField", typeof (CustomerField));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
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
		/// The runtime uses this when a Java CustomerField reaches managed code. transfer says
		/// whether this peer takes over the JNI reference.
		/// </summary>
		protected CustomerField (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.eltevan.android.customer.models']/class[@name='CustomerField']/method[@name='getCustomerFieldKey' and count(parameter)=0]"
		public unsafe string? CustomerFieldKey {
			[Register ("getCustomerFieldKey", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getCustomerFieldKey.()Ljava/lang/String;";
				// The getter is called non-virtually, so a Java subclass override is not used.
				// GetString converts the returned local reference and, under TransferLocalRef,
				// releases it. A Java null comes back as null.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}

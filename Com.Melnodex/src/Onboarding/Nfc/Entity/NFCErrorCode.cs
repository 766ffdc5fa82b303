/*
 * Mirrors a Java enum of error codes with four constants: access control, chip verification,
 * facial and personal data. Each constant property reads the Java static field on every access and
 * returns the .NET peer for it. ValueOf and Values call the enum's static Java methods to find one
 * constant by name or to list them all. There is no public constructor, so .NET code gets
 * instances only from these members or from references Java returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Entity {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.entity']/class[@name='NFCErrorCode']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/entity/NFCErrorCode", DoNotGenerateAcw=true)]
	public sealed class NFCErrorCode : global::Java.Lang.Enum {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.entity']/class[@name='NFCErrorCode']/field[@name='ACCESS_CONTROL']"
		[global::Android.Runtime.Register ("ACCESS_CONTROL")]
#pragma warning disable CS0108
		public static global::Com.Melnodex.Onboarding.Nfc.Entity.NFCErrorCode AccessControl {
			// Reads the Java static field again on each access, with no cache in .NET. GetObject
			// then returns the peer for that constant and releases the local reference.
			get {
				// The id is the Java field name followed by its type signature; the other three
				// constants use the same lookup with their own field names.
				const string __id = "ACCESS_CONTROL.Lcom/melnodex/onboarding/nfc/entity/NFCErrorCode;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Entity.NFCErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore CS0108


		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.entity']/class[@name='NFCErrorCode']/field[@name='CHIP_VERIFICATION']"
		[global::Android.Runtime.Register ("CHIP_VERIFICATION")]
#pragma warning disable CS0108
		public static global::Com.Melnodex.Onboarding.Nfc.Entity.NFCErrorCode ChipVerification {
			get {
				const string __id = "CHIP_VERIFICATION.Lcom/melnodex/onboarding/nfc/entity/NFCErrorCode;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Entity.NFCErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore CS0108


		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.entity']/class[@name='NFCErrorCode']/field[@name='FACIAL']"
		[global::Android.Runtime.Register ("FACIAL")]
#pragma warning disable CS0108
		public static global::Com.Melnodex.Onboarding.Nfc.Entity.NFCErrorCode Facial {
			get {
				const string __id = "FACIAL.Lcom/melnodex/onboarding/nfc/entity/NFCErrorCode;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Entity.NFCErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore CS0108


		// Metadata.xml XPath field reference: path="/api/package[@name='com.melnodex.onboarding.nfc.entity']/class[@name='NFCErrorCode']/field[@name='PERSONAL_DATA']"
		[global::Android.Runtime.Register ("PERSONAL_DATA")]
#pragma warning disable CS0108
		public static global::Com.Melnodex.Onboarding.Nfc.Entity.NFCErrorCode PersonalData {
			get {
				const string __id = "PERSONAL_DATA.Lcom/melnodex/onboarding/nfc/entity/NFCErrorCode;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Entity.NFCErrorCode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
#pragma warning restore CS0108

		/// <summary>
		/// new hides the class_ref inherited from the Enum binding, so this returns the handle of
		/// this enum's own Java class.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}

		/// <summary>
		/// The threshold class and type both come from _members, which keeps dispatch consistent
		/// with class_ref.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override nint ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		/// <summary>
		/// Used when a Java reference to one of the constants is turned into a .NET object.
		/// </summary>
		internal NFCErrorCode (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The static field reads and static method calls here all resolve through this table.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/entity/NFCErrorCode", typeof (NFCErrorCode));



		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.entity']/class[@name='NFCErrorCode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/melnodex/onboarding/nfc/entity/NFCErrorCode;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Nfc.Entity.NFCErrorCode ValueOf (string? p0)
		{
			// The name is turned into a temporary Java string, which is deleted in finally. Java's
			// enum valueOf matches the exact constant name and throws when none matches, and that
			// shows up here as an exception.
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/melnodex/onboarding/nfc/entity/NFCErrorCode;";
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// A static call, so no instance is needed; the returned reference is wrapped and
				// its local reference released.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Entity.NFCErrorCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
			}
		}


		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.entity']/class[@name='NFCErrorCode']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lcom/melnodex/onboarding/nfc/entity/NFCErrorCode;", "")]
		public static unsafe global::Com.Melnodex.Onboarding.Nfc.Entity.NFCErrorCode[] Values ()
		{
			const string __id = "values.()[Lcom/melnodex/onboarding/nfc/entity/NFCErrorCode;";
			// Java's values() builds a new array in declaration order on each call. GetArray turns
			// it into a .NET array of NFCErrorCode peers and releases the array's local reference.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return (global::Com.Melnodex.Onboarding.Nfc.Entity.NFCErrorCode[]) global::Android.Runtime.JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Melnodex.Onboarding.Nfc.Entity.NFCErrorCode));
		}

	}
}

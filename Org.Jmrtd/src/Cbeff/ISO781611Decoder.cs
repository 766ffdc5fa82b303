/*
 * Binds the Java class org.jmrtd.cbeff.ISO781611Decoder, which is built from an
 * IBiometricDataBlockDecoder and turns an input stream into a ComplexCBEFFInfo. A managed call to
 * Decode converts the Stream to a Java InputStream and invokes the Java decode method through the
 * shared _members table. When Java calls decode on an instance of a managed subclass that
 * overrides Decode, the call comes back through n_Decode_Ljava_io_InputStream_, which wraps the
 * Java stream as a Stream and hands the result back as a local reference. InterfaceConsts repeats
 * the ISO781611 tag values so they can be reached through this class.
 */
using System;
using System.Linq;
using Android.Runtime;
using Java.Interop;
using Java.IO;

namespace Org.Jmrtd.Cbeff {
	// Metadata.xml XPath class reference: path="/api/package[@name='org.jmrtd.cbeff']/class[@name='ISO781611Decoder']"
	[Register ("org/jmrtd/cbeff/ISO781611Decoder", DoNotGenerateAcw=true)]
	public class ISO781611Decoder : global::Java.Lang.Object, global::Org.Jmrtd.Cbeff.ISO781611 {
		/// <summary>
		/// Some tags share a value: 129 is both BiometricTypeTag and SmtDoPv, and 133 is both
		/// SmtDoCg and ValidityPeriodTag. For that reason a C# switch cannot use both names of a
		/// pair as case labels. BiometricHeaderTemplateBaseTag is the negative int -95, so a byte
		/// read as 0 to 255 matches it only after masking: -95 &amp; 0xFF is 161.
		/// </summary>
		static public class InterfaceConsts {
			// The following are fields from: org.jmrtd.cbeff.ISO781611
			// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='BIOMETRIC_DATA_BLOCK_CONSTRUCTED_TAG']"
			[Register ("BIOMETRIC_DATA_BLOCK_CONSTRUCTED_TAG")]
			public const int BiometricDataBlockConstructedTag = (int) (32558);

			// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='BIOMETRIC_DATA_BLOCK_TAG']"
			[Register ("BIOMETRIC_DATA_BLOCK_TAG")]
			public const int BiometricDataBlockTag = (int) (24366);

			// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='BIOMETRIC_HEADER_TEMPLATE_BASE_TAG']"
			[Register ("BIOMETRIC_HEADER_TEMPLATE_BASE_TAG")]
			public const int BiometricHeaderTemplateBaseTag = (int) (-95);

			// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='BIOMETRIC_INFORMATION_GROUP_TEMPLATE_TAG']"
			[Register ("BIOMETRIC_INFORMATION_GROUP_TEMPLATE_TAG")]
			public const int BiometricInformationGroupTemplateTag = (int) (32609);

			// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='BIOMETRIC_INFORMATION_TEMPLATE_TAG']"
			[Register ("BIOMETRIC_INFORMATION_TEMPLATE_TAG")]
			public const int BiometricInformationTemplateTag = (int) (32608);

			// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='BIOMETRIC_INFO_COUNT_TAG']"
			[Register ("BIOMETRIC_INFO_COUNT_TAG")]
			public const int BiometricInfoCountTag = (int) (2);

			// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='BIOMETRIC_SUBTYPE_TAG']"
			[Register ("BIOMETRIC_SUBTYPE_TAG")]
			public const int BiometricSubtypeTag = (int) (130);

			// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='BIOMETRIC_TYPE_TAG']"
			[Register ("BIOMETRIC_TYPE_TAG")]
			public const int BiometricTypeTag = (int) (129);

			// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='CREATION_DATE_AND_TIME_TAG']"
			[Register ("CREATION_DATE_AND_TIME_TAG")]
			public const int CreationDateAndTimeTag = (int) (131);

			// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='CREATOR_OF_BIOMETRIC_REFERENCE_DATA']"
			[Register ("CREATOR_OF_BIOMETRIC_REFERENCE_DATA")]
			public const int CreatorOfBiometricReferenceData = (int) (134);

			// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='DISCRETIONARY_DATA_FOR_PAYLOAD_CONSTRUCTED_TAG']"
			[Register ("DISCRETIONARY_DATA_FOR_PAYLOAD_CONSTRUCTED_TAG")]
			public const int DiscretionaryDataForPayloadConstructedTag = (int) (115);

			// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='DISCRETIONARY_DATA_FOR_PAYLOAD_TAG']"
			[Register ("DISCRETIONARY_DATA_FOR_PAYLOAD_TAG")]
			public const int DiscretionaryDataForPayloadTag = (int) (83);

			// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='FORMAT_OWNER_TAG']"
			[Register ("FORMAT_OWNER_TAG")]
			public const int FormatOwnerTag = (int) (135);

			// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='FORMAT_TYPE_TAG']"
			[Register ("FORMAT_TYPE_TAG")]
			public const int FormatTypeTag = (int) (136);

			// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='PATRON_HEADER_VERSION_TAG']"
			[Register ("PATRON_HEADER_VERSION_TAG")]
			public const int PatronHeaderVersionTag = (int) (128);

			// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='SMT_DO_CC']"
			[Register ("SMT_DO_CC")]
			public const int SmtDoCc = (int) (142);

			// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='SMT_DO_CG']"
			[Register ("SMT_DO_CG")]
			public const int SmtDoCg = (int) (133);

			// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='SMT_DO_DS']"
			[Register ("SMT_DO_DS")]
			public const int SmtDoDs = (int) (158);

			// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='SMT_DO_PV']"
			[Register ("SMT_DO_PV")]
			public const int SmtDoPv = (int) (129);

			// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='SMT_TAG']"
			[Register ("SMT_TAG")]
			public const int SmtTag = (int) (125);

			// Metadata.xml XPath field reference: path="/api/package[@name='org.jmrtd.cbeff']/interface[@name='ISO781611']/field[@name='VALIDITY_PERIOD_TAG']"
			[Register ("VALIDITY_PERIOD_TAG")]
			public const int ValidityPeriodTag = (int) (133);
		}

		/// <summary>
		/// Returns the JNI class handle owned by _members; it is not a separate global reference,
		/// so this type has nothing of its own to release.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Uses the declared Java class from _members rather than a per-instance class reference,
		/// which is why this type, unlike the invoker types, needs no Dispose override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used to wrap a Java instance that already exists; transfer tells whether this wrapper
		/// takes over the given reference or leaves it with the caller.
		/// </summary>
		protected ISO781611Decoder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='org.jmrtd.cbeff']/class[@name='ISO781611Decoder']/constructor[@name='ISO781611Decoder' and count(parameter)=1 and parameter[1][@type='org.jmrtd.cbeff.BiometricDataBlockDecoder']]"
		[Register (".ctor", "(Lorg/jmrtd/cbeff/BiometricDataBlockDecoder;)V", "")]
		public unsafe ISO781611Decoder (global::Org.Jmrtd.Cbeff.IBiometricDataBlockDecoder p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If Handle is already set, this peer was bound to an existing Java object before the
			// body ran, so no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null decoder becomes a JNI null. Any other argument must derive from
				// Java.Lang.Object, or the cast throws InvalidCastException before Java is
				// reached.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/jmrtd/cbeff/BiometricDataBlockDecoder;)V", GetType (), __args);
				// SetHandle takes ownership of the new local reference and must run between
				// StartCreateInstance and FinishCreateInstance, so that the Java constructor run
				// by the finishing call works on the object already bound to this peer.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/jmrtd/cbeff/BiometricDataBlockDecoder;)V", this, __args);
			} finally {
				// Keeps p0 reachable until the JNI call has returned, so finalization cannot
				// release its Java handle while Java is still using it.
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// Cached callback delegate, null until the handler is first requested and reused after
		/// that.
		/// </summary>
		static Delegate? cb_decode_Ljava_io_InputStream_;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on Decode; it supplies the native
		/// callback that lets Java reach a managed override.
		/// </summary>
		static Delegate GetDecode_Ljava_io_InputStream_Handler ()
		{
			if (cb_decode_Ljava_io_InputStream_ == null)
				cb_decode_Ljava_io_InputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L)n_Decode_Ljava_io_InputStream_);
			return cb_decode_Ljava_io_InputStream_;
		}

		/// <summary>
		/// Entry point from Java. It finds the managed peer without taking ownership, wraps the
		/// Java stream, calls the virtual Decode so that any override runs, and returns the result
		/// as a new local reference for Java to own.
		/// </summary>
		static IntPtr n_Decode_Ljava_io_InputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Org.Jmrtd.Cbeff.ISO781611Decoder __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Cbeff.ISO781611Decoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// DoNotTransfer leaves the Java caller owning the stream reference; the wrapper only
			// borrows it for the call.
			global::System.IO.Stream p0 = (global::System.IO.Stream) global::Android.Runtime.InputStreamInvoker.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Decode (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='org.jmrtd.cbeff']/class[@name='ISO781611Decoder']/method[@name='decode' and count(parameter)=1 and parameter[1][@type='java.io.InputStream']]"
		[Register ("decode", "(Ljava/io/InputStream;)Lorg/jmrtd/cbeff/ComplexCBEFFInfo;", "GetDecode_Ljava_io_InputStream_Handler")]
		public unsafe virtual global::Org.Jmrtd.Cbeff.ComplexCBEFFInfo Decode (global::System.IO.Stream p0)
		{
			// Produces a Java InputStream local reference backed by the managed stream; the
			// finally block deletes it whether decode succeeds or throws.
			var native_p0 = global::Android.Runtime.InputStreamAdapter.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Invoked virtually, so a Java subclass's decode runs. The lookup key joins the
				// method name and its JNI signature and must match the Register attribute exactly.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("decode.(Ljava/io/InputStream;)Lorg/jmrtd/cbeff/ComplexCBEFFInfo;", this, __args);
				// TransferLocalRef gives the returned local reference to the new wrapper, so it is
				// not deleted here.
				return global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Cbeff.ComplexCBEFFInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				GC.KeepAlive (p0);
			}
		}

		/// <summary>
		/// A single table serves every instance. It is keyed by the JNI class name, which must
		/// match the Register attribute on the class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("org/jmrtd/cbeff/ISO781611Decoder", typeof (ISO781611Decoder));
	}
}

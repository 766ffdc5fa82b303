/*
 * Wraps the Java class org/jmrtd/cbeff/ISO781611Encoder so managed code can build it around a
 * block encoder and call its encode method, and so a managed subclass can override encode for Java
 * callers. Calls from .NET go through the shared _members table, which finds the Java class and
 * method IDs by JNI name and signature. Calls from Java into an override arrive at n_Encode, whose
 * delegate the runtime fetches through the handler method named in the Register attribute. The
 * nested InterfaceConsts class republishes the ISO781611 interface's tag numbers as C# constants.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Org.Jmrtd.Cbeff {
	[global::Android.Runtime.Register ("org/jmrtd/cbeff/ISO781611Encoder", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string[] {"B extends org.jmrtd.cbeff.BiometricDataBlock"})]
	public class ISO781611Encoder : global::Java.Lang.Object, global::Org.Jmrtd.Cbeff.ISO781611 {
		// JNI handle of the Java class, read from _members rather than looked up again.
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// ThresholdClass and ThresholdType tell the base Java.Lang.Object which Java class and
		// managed type this binding stands for, so it can tell an instance of exactly this type
		// from one of a managed subclass.
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		// wrapper takes over the given reference.
		protected ISO781611Encoder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lorg/jmrtd/cbeff/BiometricDataBlockEncoder;)V", "")]
		public unsafe ISO781611Encoder (global::Org.Jmrtd.Cbeff.IBiometricDataBlockEncoder? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means the Java peer already exists, as when Java itself
			// constructed a managed subclass, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null encoder is passed as a Java null; a non-null one must be a
				// Java.Lang.Object, or the cast throws InvalidCastException.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// StartCreateInstance allocates the Java object for the runtime type, which may be
				// a subclass; SetHandle adopts that local reference before FinishCreateInstance
				// runs the Java constructor, so callbacks made during construction can already
				// find this wrapper.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/jmrtd/cbeff/BiometricDataBlockEncoder;)V", ((object) this).GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/jmrtd/cbeff/BiometricDataBlockEncoder;)V", this, __args);
			} finally {
				// Keeps p0's wrapper from being collected while the Java call still uses its
				// handle.
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_encode_Lorg_jmrtd_cbeff_CBEFFInfo_Ljava_io_OutputStream_;
		#pragma warning disable 0169
		static Delegate GetEncode_Lorg_jmrtd_cbeff_CBEFFInfo_Ljava_io_OutputStream_Handler ()
		{
			// Built on the first request and cached, so later requests return the same delegate.
			if (cb_encode_Lorg_jmrtd_cbeff_CBEFFInfo_Ljava_io_OutputStream_ == null)
				cb_encode_Lorg_jmrtd_cbeff_CBEFFInfo_Ljava_io_OutputStream_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_V) n_Encode_Lorg_jmrtd_cbeff_CBEFFInfo_Ljava_io_OutputStream_);
			return cb_encode_Lorg_jmrtd_cbeff_CBEFFInfo_Ljava_io_OutputStream_;
		}

		static unsafe void n_Encode_Lorg_jmrtd_cbeff_CBEFFInfo_Ljava_io_OutputStream_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			// Entry point from Java when a managed subclass overrides encode: it wraps this and
			// both arguments without taking ownership of the caller's references, then dispatches
			// to the virtual Encode.
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Cbeff.ISO781611Encoder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			var p0 = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Cbeff.ICBEFFInfo> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			// The Java OutputStream is handed to managed code as a System.IO.Stream.
			var p1 = global::Android.Runtime.OutputStreamInvoker.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Encode (p0, p1);
		}
#pragma warning restore 0169

		static readonly JniPeerMembers _members = new XAPeerMembers ("org/jmrtd/cbeff/ISO781611Encoder", typeof (ISO781611Encoder));

		[global::Android.Runtime.Register ("encode", "(Lorg/jmrtd/cbeff/CBEFFInfo;Ljava/io/OutputStream;)V", "GetEncode_Lorg_jmrtd_cbeff_CBEFFInfo_Ljava_io_OutputStream_Handler")]
		public unsafe virtual void Encode (global::Org.Jmrtd.Cbeff.ICBEFFInfo? p0, global::System.IO.Stream? p1)
		{
			// The managed Stream is exposed to Java as an OutputStream local reference, which is
			// deleted in finally once the call returns.
			IntPtr native_p1 = global::Android.Runtime.OutputStreamAdapter.ToLocalJniHandle (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// InvokeVirtualVoidMethod calls the Java method virtually for an instance of
				// exactly this type and non-virtually for a managed subclass, so an override that
				// calls base.Encode does not loop back through JNI.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("encode.(Lorg/jmrtd/cbeff/CBEFFInfo;Ljava/io/OutputStream;)V", this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
				global::System.GC.KeepAlive (p0);
				global::System.GC.KeepAlive (p1);
			}
		}

		public static class InterfaceConsts {
			[Register ("BIOMETRIC_DATA_BLOCK_CONSTRUCTED_TAG")]
			public const int BiometricDataBlockConstructedTag = (int) 32558;

			[Register ("BIOMETRIC_DATA_BLOCK_TAG")]
			public const int BiometricDataBlockTag = (int) 24366;

			[Register ("BIOMETRIC_HEADER_TEMPLATE_BASE_TAG")]
			public const int BiometricHeaderTemplateBaseTag = (int) -95;

			[Register ("BIOMETRIC_INFORMATION_GROUP_TEMPLATE_TAG")]
			public const int BiometricInformationGroupTemplateTag = (int) 32609;

			[Register ("BIOMETRIC_INFORMATION_TEMPLATE_TAG")]
			public const int BiometricInformationTemplateTag = (int) 32608;

			[Register ("BIOMETRIC_INFO_COUNT_TAG")]
			public const int BiometricInfoCountTag = (int) 2;

			[Register ("BIOMETRIC_SUBTYPE_TAG")]
			public const int BiometricSubtypeTag = (int) 130;

			[Register ("BIOMETRIC_TYPE_TAG")]
			public const int BiometricTypeTag = (int) 129;

			[Register ("CREATION_DATE_AND_TIME_TAG")]
			public const int CreationDateAndTimeTag = (int) 131;

			[Register ("CREATOR_OF_BIOMETRIC_REFERENCE_DATA")]
			public const int CreatorOfBiometricReferenceData = (int) 134;

			[Register ("DISCRETIONARY_DATA_FOR_PAYLOAD_CONSTRUCTED_TAG")]
			public const int DiscretionaryDataForPayloadConstructedTag = (int) 115;

			[Register ("DISCRETIONARY_DATA_FOR_PAYLOAD_TAG")]
			public const int DiscretionaryDataForPayloadTag = (int) 83;

			[Register ("FORMAT_OWNER_TAG")]
			public const int FormatOwnerTag = (int) 135;

			[Register ("FORMAT_TYPE_TAG")]
			public const int FormatTypeTag = (int) 136;

			[Register ("PATRON_HEADER_VERSION_TAG")]
			public const int PatronHeaderVersionTag = (int) 128;

			[Register ("SMT_DO_CC")]
			public const int SmtDoCc = (int) 142;

			/// <summary>
			/// SmtDoCg equals ValidityPeriodTag and SmtDoPv equals BiometricTypeTag, so a C# switch
			/// cannot list both members of either pair as case labels.
			/// </summary>
			[Register ("SMT_DO_CG")]
			public const int SmtDoCg = (int) 133;

			[Register ("SMT_DO_DS")]
			public const int SmtDoDs = (int) 158;

			[Register ("SMT_DO_PV")]
			public const int SmtDoPv = (int) 129;

			[Register ("SMT_TAG")]
			public const int SmtTag = (int) 125;

			[Register ("VALIDITY_PERIOD_TAG")]
			public const int ValidityPeriodTag = (int) 133;
		}
	}
}

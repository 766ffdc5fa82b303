/*
 * Wraps the Java class org/jmrtd/cbeff/SimpleCBEFFInfo, which is built from one biometric data
 * block and hands that block back through its getter. The constructor turns the managed argument
 * into a JNI local reference, creates the Java object and adopts its handle; the getter calls the
 * Java method and wraps the returned reference. When a managed subclass overrides
 * BiometricDataBlock, Java calls reach it through n_GetBiometricDataBlock, whose delegate the
 * runtime fetches via GetGetBiometricDataBlockHandler. InterfaceConsts copies the biometric type
 * and subtype codes of the implemented interface as C# constants.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Org.Jmrtd.Cbeff {
	[Register ("org/jmrtd/cbeff/SimpleCBEFFInfo", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string[] {"B extends org.jmrtd.cbeff.BiometricDataBlock"})]
	public class SimpleCBEFFInfo : global::Java.Lang.Object, global::Org.Jmrtd.Cbeff.ICBEFFInfo {
		// JNI handle of the Java class, read from the shared _members table.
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

		// Lets the runtime wrap an existing Java instance, such as one returned from a Java call.
		protected SimpleCBEFFInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(Lorg/jmrtd/cbeff/BiometricDataBlock;)V", "")]
		public unsafe SimpleCBEFFInfo (global::Java.Lang.Object? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the Java peer was already made, as happens when Java constructs
			// a managed subclass.
			if (Handle != IntPtr.Zero)
				return;

			// The argument is typed as Java.Lang.Object, not IBiometricDataBlock, so the compiler
			// does not check that it is a block; the local reference made here is deleted in
			// finally after the Java constructor has run.
			IntPtr native_p0 = JNIEnv.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lorg/jmrtd/cbeff/BiometricDataBlock;)V", ((object) this).GetType (), __args);
				// Adopting the handle before FinishCreateInstance runs the Java constructor lets
				// any callback during construction find this wrapper.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lorg/jmrtd/cbeff/BiometricDataBlock;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				// Keeps p0's wrapper alive until the Java constructor no longer needs its handle.
				global::System.GC.KeepAlive (p0);
			}
		}

		static Delegate? cb_getBiometricDataBlock;
#pragma warning disable 0169
		static Delegate GetGetBiometricDataBlockHandler ()
		{
			// Built on the first request and cached, so the runtime gets the same delegate on
			// every later request.
			if (cb_getBiometricDataBlock == null)
				cb_getBiometricDataBlock = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetBiometricDataBlock);
			return cb_getBiometricDataBlock;
		}

		static IntPtr n_GetBiometricDataBlock (IntPtr jnienv, IntPtr native__this)
		{
			// Runs when Java calls getBiometricDataBlock on a managed subclass; the this reference
			// is borrowed from the JNI frame, and the result goes back as a new local reference
			// that Java takes over.
			var __this = global::Java.Lang.Object.GetObject<global::Org.Jmrtd.Cbeff.SimpleCBEFFInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.BiometricDataBlock);
		}
#pragma warning restore 0169

		public virtual unsafe global::Java.Lang.Object? BiometricDataBlock {
			[Register ("getBiometricDataBlock", "()Lorg/jmrtd/cbeff/BiometricDataBlock;", "GetGetBiometricDataBlockHandler")]
			get {
				const string __id = "getBiometricDataBlock.()Lorg/jmrtd/cbeff/BiometricDataBlock;";
				try {
					// Passing null arguments matches the zero-parameter signature in __id; for a
					// managed subclass the call is made non-virtually, so an override that calls
					// base does not recurse.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets the wrapper own and release the returned reference;
					// the result is typed only as Java.Lang.Object, so callers that need the block
					// interface must convert it with JavaCast.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static readonly JniPeerMembers _members = new XAPeerMembers ("org/jmrtd/cbeff/SimpleCBEFFInfo", typeof (SimpleCBEFFInfo));

		public static class InterfaceConsts {
			/// <summary>
			/// 12 and 20 are the only subtype values here that are not powers of two.
			/// </summary>
			[Register ("BIOMETRIC_SUBTYPE_MASK_LEFT")]
			public const int BiometricSubtypeMaskLeft = (int) 2;

			[Register ("BIOMETRIC_SUBTYPE_MASK_LITTLE_FINGER")]
			public const int BiometricSubtypeMaskLittleFinger = (int) 20;

			[Register ("BIOMETRIC_SUBTYPE_MASK_MIDDLE_FINGER")]
			public const int BiometricSubtypeMaskMiddleFinger = (int) 12;

			[Register ("BIOMETRIC_SUBTYPE_MASK_POINTER_FINGER")]
			public const int BiometricSubtypeMaskPointerFinger = (int) 8;

			[Register ("BIOMETRIC_SUBTYPE_MASK_RIGHT")]
			public const int BiometricSubtypeMaskRight = (int) 1;

			[Register ("BIOMETRIC_SUBTYPE_MASK_RING_FINGER")]
			public const int BiometricSubtypeMaskRingFinger = (int) 16;

			[Register ("BIOMETRIC_SUBTYPE_MASK_THUMB")]
			public const int BiometricSubtypeMaskThumb = (int) 4;

			[Register ("BIOMETRIC_SUBTYPE_NONE")]
			public const int BiometricSubtypeNone = (int) 0;

			/// <summary>
			/// Every nonzero BIOMETRIC_TYPE value in this class is a distinct power of two, so no
			/// two type constants share a bit.
			/// </summary>
			[Register ("BIOMETRIC_TYPE_BODY_ODOR")]
			public const int BiometricTypeBodyOdor = (int) 8192;

			[Register ("BIOMETRIC_TYPE_DNA")]
			public const int BiometricTypeDna = (int) 16384;

			[Register ("BIOMETRIC_TYPE_EAR_SHAPE")]
			public const int BiometricTypeEarShape = (int) 32768;

			[Register ("BIOMETRIC_TYPE_FACIAL_FEATURES")]
			public const int BiometricTypeFacialFeatures = (int) 2;

			[Register ("BIOMETRIC_TYPE_FINGERPRINT")]
			public const int BiometricTypeFingerprint = (int) 8;

			[Register ("BIOMETRIC_TYPE_FINGER_GEOMETRY")]
			public const int BiometricTypeFingerGeometry = (int) 65536;

			[Register ("BIOMETRIC_TYPE_FOOT_PRINT")]
			public const int BiometricTypeFootPrint = (int) 524288;

			[Register ("BIOMETRIC_TYPE_GAIT")]
			public const int BiometricTypeGait = (int) 4096;

			[Register ("BIOMETRIC_TYPE_HAND_GEOMETRY")]
			public const int BiometricTypeHandGeometry = (int) 64;

			[Register ("BIOMETRIC_TYPE_IRIS")]
			public const int BiometricTypeIris = (int) 16;

			[Register ("BIOMETRIC_TYPE_KEYSTROKE_DYNAMICS")]
			public const int BiometricTypeKeystrokeDynamics = (int) 256;

			[Register ("BIOMETRIC_TYPE_LIP_MOVEMENT")]
			public const int BiometricTypeLipMovement = (int) 512;

			[Register ("BIOMETRIC_TYPE_MULTIPLE_BIOMETRICS_USED")]
			public const int BiometricTypeMultipleBiometricsUsed = (int) 1;

			[Register ("BIOMETRIC_TYPE_NO_INFORMATION_GIVEN")]
			public const int BiometricTypeNoInformationGiven = (int) 0;

			[Register ("BIOMETRIC_TYPE_PALM_PRINT")]
			public const int BiometricTypePalmPrint = (int) 131072;

			[Register ("BIOMETRIC_TYPE_RETINA")]
			public const int BiometricTypeRetina = (int) 32;

			[Register ("BIOMETRIC_TYPE_SIGNATURE_DYNAMICS")]
			public const int BiometricTypeSignatureDynamics = (int) 128;

			[Register ("BIOMETRIC_TYPE_THERMAL_FACE_IMAGE")]
			public const int BiometricTypeThermalFaceImage = (int) 1024;

			[Register ("BIOMETRIC_TYPE_THERMAL_HAND_IMAGE")]
			public const int BiometricTypeThermalHandImage = (int) 2048;

			[Register ("BIOMETRIC_TYPE_VEIN_PATTERN")]
			public const int BiometricTypeVeinPattern = (int) 262144;

			[Register ("BIOMETRIC_TYPE_VOICE")]
			public const int BiometricTypeVoice = (int) 4;
		}
	}
}

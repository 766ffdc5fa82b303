/*
 * Lets managed code use an abstract Java float wavelet analysis filter through JNI, forwarding
 * each property and method to the Java method of the same name on the object behind this
 * instance's handle. Every call goes through the static _members table, which finds a Java method
 * from a "name.descriptor" string. The two analysis methods copy the caller's three float arrays
 * into new Java arrays, make the call, then copy the Java contents back so values the Java side
 * wrote show up in the managed arrays. The two synthesis-filter getters copy the returned Java
 * array into a new managed array.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Dynamic;
using Android.Runtime;
using Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Quantizer;
using Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet;
using Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis {
	/// <summary>
	/// Binds this type to the named Java class; DoNotGenerateAcw=true means no Android callable
	/// wrapper is produced for it, so it only wraps Java objects that already exist.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/AnWTFilterFloat", DoNotGenerateAcw=true)]
	internal class AnWTFilterFloatInvoker : AnWTFilterFloat {

		/// <summary>
		/// Shared by all instances; the class name here must match the Register attribute, or
		/// method lookups resolve against the wrong Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/AnWTFilterFloat", typeof (AnWTFilterFloatInvoker));

		/// <summary>
		/// Wraps an existing Java object handle; transfer tells the base class how to treat
		/// ownership of that JNI reference.
		/// </summary>
		public AnWTFilterFloatInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers => _members;

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override unsafe global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Argument order must follow the JNI descriptor: float[], int, int, int, then float[],
		/// int, int, then float[], int, int, returning void.
		/// </summary>
		[Register ("analyze_hpf", "([FIII[FII[FII)V", "GetAnalyze_hpf_arrayFIIIarrayFIIarrayFIIHandler")]
		public override unsafe void Analyze_hpf (float[] inSig, int inOff, int inLen, int inStep, float[] lowSig, int lowOff, int lowStep, float[] highSig, int highOff, int highStep)
		{
			// All three Java arrays are created before the try, so the finally block can release
			// each one even when the Java call throws.
			var native_inSig = JNIEnv.NewArray (inSig);
			var native_lowSig = JNIEnv.NewArray (lowSig);
			var native_highSig = JNIEnv.NewArray (highSig);
			try {
				// The ten slots line up one to one with the descriptor; an argument moved to
				// another slot would reach the Java method as the wrong parameter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [10];
				__args [0] = new JniArgumentValue (native_inSig);
				__args [1] = new JniArgumentValue (inOff);
				__args [2] = new JniArgumentValue (inLen);
				__args [3] = new JniArgumentValue (inStep);
				__args [4] = new JniArgumentValue (native_lowSig);
				__args [5] = new JniArgumentValue (lowOff);
				__args [6] = new JniArgumentValue (lowStep);
				__args [7] = new JniArgumentValue (native_highSig);
				__args [8] = new JniArgumentValue (highOff);
				__args [9] = new JniArgumentValue (highStep);
				// The abstract invoke dispatches virtually, so the concrete Java subclass's
				// analyze_hpf is the one that runs.
				_members.InstanceMethods.InvokeAbstractVoidMethod ("analyze_hpf.([FIII[FII[FII)V", this, __args);
			} finally {
				// Copying back and releasing the local reference happen only for arrays the caller
				// passed as non-null; copying back is what returns the Java side's writes into
				// lowSig and highSig.
				if (inSig != null) {
					if (inSig != null)
						JNIEnv.CopyArray (native_inSig, inSig);
					JNIEnv.DeleteLocalRef (native_inSig);
				}
				if (lowSig != null) {
					if (lowSig != null)
						JNIEnv.CopyArray (native_lowSig, lowSig);
					JNIEnv.DeleteLocalRef (native_lowSig);
				}
				if (highSig != null) {
					if (highSig != null)
						JNIEnv.CopyArray (native_highSig, highSig);
					JNIEnv.DeleteLocalRef (native_highSig);
				}

			// Keeps the managed arrays reachable until the copies back and the reference deletions
			// have finished.
			global::System.GC.KeepAlive (inSig);
				global::System.GC.KeepAlive (lowSig);
				global::System.GC.KeepAlive (highSig);
			
			}
		}

		/// <summary>
		/// Follows the same copy-in, invoke, copy-back and release sequence as Analyze_hpf with the
		/// identical descriptor; only the Java method name differs.
		/// </summary>
		[Register ("analyze_lpf", "([FIII[FII[FII)V", "GetAnalyze_lpf_arrayFIIIarrayFIIarrayFIIHandler")]
		public override unsafe void Analyze_lpf (float[] inSig, int inOff, int inLen, int inStep, float[] lowSig, int lowOff, int lowStep, float[] highSig, int highOff, int highStep)
		{
			var native_inSig = JNIEnv.NewArray (inSig);
			var native_lowSig = JNIEnv.NewArray (lowSig);
			var native_highSig = JNIEnv.NewArray (highSig);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [10];
				__args [0] = new JniArgumentValue (native_inSig);
				__args [1] = new JniArgumentValue (inOff);
				__args [2] = new JniArgumentValue (inLen);
				__args [3] = new JniArgumentValue (inStep);
				__args [4] = new JniArgumentValue (native_lowSig);
				__args [5] = new JniArgumentValue (lowOff);
				__args [6] = new JniArgumentValue (lowStep);
				__args [7] = new JniArgumentValue (native_highSig);
				__args [8] = new JniArgumentValue (highOff);
				__args [9] = new JniArgumentValue (highStep);
				_members.InstanceMethods.InvokeAbstractVoidMethod ("analyze_lpf.([FIII[FII[FII)V", this, __args);
			} finally {
				if (inSig != null) {
					if (inSig != null)
						JNIEnv.CopyArray (native_inSig, inSig);
					JNIEnv.DeleteLocalRef (native_inSig);
				}
				if (lowSig != null) {
					if (lowSig != null)
						JNIEnv.CopyArray (native_lowSig, lowSig);
					JNIEnv.DeleteLocalRef (native_lowSig);
				}
				if (highSig != null) {
					if (highSig != null)
						JNIEnv.CopyArray (native_highSig, highSig);
					JNIEnv.DeleteLocalRef (native_highSig);
				}

			global::System.GC.KeepAlive (inSig);
				global::System.GC.KeepAlive (lowSig);
				global::System.GC.KeepAlive (highSig);
			
			}
		}

		/// <summary>
		/// Each int property getter makes a fresh JNI call on every read; nothing is cached on the
		/// managed side.
		/// </summary>
		public override unsafe int FilterType {
			[Register ("getFilterType", "()I", "GetGetFilterTypeHandler")]
			get {
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getFilterType.()I", this, null);
			}
		}

		/// <summary>
		/// The Java array result is read through its handle and turned into a new managed float[].
		/// </summary>
		[Register ("getHPSynthesisFilter", "()[F", "GetGetHPSynthesisFilterHandler")]
		public override unsafe float[] GetHPSynthesisFilter ()
		{
			// TransferLocalRef hands the returned local reference to GetArray, which copies the
			// elements and then releases that reference.
			return (float[]?) JNIEnv.GetArray (_members.InstanceMethods.InvokeAbstractObjectMethod ("getHPSynthesisFilter.()[F", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (float));
		}

		[Register ("getLPSynthesisFilter", "()[F", "GetGetLPSynthesisFilterHandler")]
		public override unsafe float[] GetLPSynthesisFilter ()
		{
			return (float[]?) JNIEnv.GetArray (_members.InstanceMethods.InvokeAbstractObjectMethod ("getLPSynthesisFilter.()[F", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (float));
		}

		/// <summary>
		/// The four An*Support getters read the analysis filter's negative and positive support for
		/// the high-pass and low-pass filters as separate Java calls.
		/// </summary>
		public override unsafe int AnHighNegSupport {
			[Register ("getAnHighNegSupport", "()I", "GetGetAnHighNegSupportHandler")]
			get {
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getAnHighNegSupport.()I", this, null);
			}
		}

		public override unsafe int AnHighPosSupport {
			[Register ("getAnHighPosSupport", "()I", "GetGetAnHighPosSupportHandler")]
			get {
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getAnHighPosSupport.()I", this, null);
			}
		}

		public override unsafe int AnLowNegSupport {
			[Register ("getAnLowNegSupport", "()I", "GetGetAnLowNegSupportHandler")]
			get {
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getAnLowNegSupport.()I", this, null);
			}
		}

		public override unsafe int AnLowPosSupport {
			[Register ("getAnLowPosSupport", "()I", "GetGetAnLowPosSupportHandler")]
			get {
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getAnLowPosSupport.()I", this, null);
			}
		}

		public override unsafe int ImplType {
			[Register ("getImplType", "()I", "GetGetImplTypeHandler")]
			get {
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getImplType.()I", this, null);
			}
		}

		/// <summary>
		/// Uses the boolean invoke variant to match the ()Z descriptor.
		/// </summary>
		public override unsafe bool IsReversible {
			[Register ("isReversible", "()Z", "GetIsReversibleHandler")]
			get {
				return _members.InstanceMethods.InvokeAbstractBooleanMethod ("isReversible.()Z", this, null);
			}
		}

		/// <summary>
		/// The four Syn*Support getters mirror the An*Support group for the synthesis side, each
		/// with a JNI call of its own.
		/// </summary>
		public override unsafe int SynHighNegSupport {
			[Register ("getSynHighNegSupport", "()I", "GetGetSynHighNegSupportHandler")]
			get {
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getSynHighNegSupport.()I", this, null);
			}
		}

		public override unsafe int SynHighPosSupport {
			[Register ("getSynHighPosSupport", "()I", "GetGetSynHighPosSupportHandler")]
			get {
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getSynHighPosSupport.()I", this, null);
			}
		}

		public override unsafe int SynLowNegSupport {
			[Register ("getSynLowNegSupport", "()I", "GetGetSynLowNegSupportHandler")]
			get {
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getSynLowNegSupport.()I", this, null);
			}
		}

		public override unsafe int SynLowPosSupport {
			[Register ("getSynLowPosSupport", "()I", "GetGetSynLowPosSupportHandler")]
			get {
				return _members.InstanceMethods.InvokeAbstractInt32Method ("getSynLowPosSupport.()I", this, null);
			}
		}

		/// <summary>
		/// Takes three ints, tail overlap, head overlap and input length, and returns the Java
		/// boolean answer; no arrays are involved, so no copying or reference cleanup is needed.
		/// </summary>
		[Register ("isSameAsFullWT", "(III)Z", "GetIsSameAsFullWT_IIIHandler")]
		public override unsafe bool IsSameAsFullWT (int tailOvrlp, int headOvrlp, int inLen)
		{
			const string __id = "isSameAsFullWT.(III)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (tailOvrlp);
			__args [1] = new JniArgumentValue (headOvrlp);
			__args [2] = new JniArgumentValue (inLen);
			// The three stack-allocated slots follow the (III)Z descriptor order: tailOvrlp,
			// headOvrlp, inLen.
			return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
		}

	}
}

/*
 * Integer counterpart of the float filter. AnWTFilterInt adds abstract Analyze_hpf and Analyze_lpf
 * over int arrays, and AnWTFilterIntInvoker forwards them and all inherited members to a Java
 * object. Each array argument is copied into a new Java int array before the call. After the call,
 * in a finally block, the contents are copied back into the managed array and the local reference
 * is deleted. That way, values written on the Java side reach the caller even if the Java method
 * throws. Scalar getters and the float-array filter getters work as in AnWTFilterInvoker.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/AnWTFilterInt", DoNotGenerateAcw=true)]
	public abstract partial class AnWTFilterInt : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.AnWTFilter {
		/// <summary>
		/// Lookup table for the int-signal Java subclass, used by the static class_ref.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/AnWTFilterInt", typeof (AnWTFilterInt));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected AnWTFilterInt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Signature ([IIII[III[III)V has the same layout as the float variant, with int arrays:
		/// inSig, inOff, inLen, inStep, lowSig, lowOff, lowStep, highSig, highOff, highStep.
		/// </summary>
		[Register ("analyze_hpf", "([IIII[III[III)V", "")]
		public abstract void Analyze_hpf (int[] inSig, int inOff, int inLen, int inStep, int[] lowSig, int lowOff, int lowStep, int[] highSig, int highOff, int highStep);

		[Register ("analyze_lpf", "([IIII[III[III)V", "")]
		public abstract void Analyze_lpf (int[] inSig, int inOff, int inLen, int inStep, int[] lowSig, int lowOff, int lowStep, int[] highSig, int highOff, int highStep);
	}

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/AnWTFilterInt", DoNotGenerateAcw=true)]
	internal partial class AnWTFilterIntInvoker : AnWTFilterInt {
		/// <summary>
		/// Created by the runtime to wrap a Java instance of the int-signal filter class.
		/// </summary>
		public AnWTFilterIntInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// This invoker derives from AnWTFilterInt, not from AnWTFilterInvoker. So it has its own
		/// table and must forward every inherited abstract member again itself.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/AnWTFilterInt", typeof (AnWTFilterIntInvoker));

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The Java method works on Java copies of the three arrays, and its results are copied
		/// back into the managed arrays afterwards. Callers therefore see the changes in lowSig and
		/// highSig only after this method returns.
		/// </summary>
		[Register ("analyze_hpf", "([IIII[III[III)V", "")]
		public override unsafe void Analyze_hpf (int[] inSig, int inOff, int inLen, int inStep, int[] lowSig, int lowOff, int lowStep, int[] highSig, int highOff, int highStep)
		{
			const string __id = "analyze_hpf.([IIII[III[III)V";
			// NewArray creates a Java int array and copies the whole managed array into it,
			// whatever inOff, inLen or inStep select.
			IntPtr native_inSig = JNIEnv.NewArray (inSig);
			IntPtr native_lowSig = JNIEnv.NewArray (lowSig);
			IntPtr native_highSig = JNIEnv.NewArray (highSig);
			try {
				// Ten slots in signature order. The array slots hold the Java copies, never the
				// managed arrays.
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
				// If the Java method throws, the finally block still runs, so copy-back and
				// reference cleanup happen before the exception reaches the caller.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// CopyArray writes the entire Java array back over the managed one, so whatever
				// the Java method wrote becomes visible. Worked cost: three arrays of 1,000 ints
				// mean six full 1,000-element copies per call, three in and three out. A null
				// array has no Java copy and is skipped.
				if (inSig != null) {
					JNIEnv.CopyArray (native_inSig, inSig);
					// Deleting the local reference right away keeps repeated calls, for example
					// once per row in a loop, from filling the JNI local reference table.
					JNIEnv.DeleteLocalRef (native_inSig);
				}
				if (lowSig != null) {
					JNIEnv.CopyArray (native_lowSig, lowSig);
					JNIEnv.DeleteLocalRef (native_lowSig);
				}
				if (highSig != null) {
					JNIEnv.CopyArray (native_highSig, highSig);
					JNIEnv.DeleteLocalRef (native_highSig);
				}
			}
		}

		/// <summary>
		/// Same marshalling as Analyze_hpf: copy in, call, then in the finally block copy each
		/// non-null array back and delete its local reference. The call goes to analyze_lpf
		/// instead.
		/// </summary>
		[Register ("analyze_lpf", "([IIII[III[III)V", "")]
		public override unsafe void Analyze_lpf (int[] inSig, int inOff, int inLen, int inStep, int[] lowSig, int lowOff, int lowStep, int[] highSig, int highOff, int highStep)
		{
			const string __id = "analyze_lpf.([IIII[III[III)V";
			IntPtr native_inSig = JNIEnv.NewArray (inSig);
			IntPtr native_lowSig = JNIEnv.NewArray (lowSig);
			IntPtr native_highSig = JNIEnv.NewArray (highSig);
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
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Each of the three blocks is independent, so a null inSig doesn't stop lowSig and
				// highSig from being copied back.
				if (inSig != null) {
					JNIEnv.CopyArray (native_inSig, inSig);
					JNIEnv.DeleteLocalRef (native_inSig);
				}
				if (lowSig != null) {
					JNIEnv.CopyArray (native_lowSig, lowSig);
					JNIEnv.DeleteLocalRef (native_lowSig);
				}
				if (highSig != null) {
					JNIEnv.CopyArray (native_highSig, highSig);
					JNIEnv.DeleteLocalRef (native_highSig);
				}
			}
		}

		public override unsafe int AnHighNegSupport {
			[Register ("getAnHighNegSupport", "()I", "")]
			get {
				const string __id = "getAnHighNegSupport.()I";
				// Forwards to the Java getter through the invoker's own table. The remaining
				// scalar getters follow the same pattern.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		public override unsafe int AnHighPosSupport {
			[Register ("getAnHighPosSupport", "()I", "")]
			get {
				const string __id = "getAnHighPosSupport.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		public override unsafe int AnLowNegSupport {
			[Register ("getAnLowNegSupport", "()I", "")]
			get {
				const string __id = "getAnLowNegSupport.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		public override unsafe int AnLowPosSupport {
			[Register ("getAnLowPosSupport", "()I", "")]
			get {
				const string __id = "getAnLowPosSupport.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		public override unsafe int FilterType {
			[Register ("getFilterType", "()I", "")]
			get {
				const string __id = "getFilterType.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		public override unsafe int ImplType {
			[Register ("getImplType", "()I", "")]
			get {
				const string __id = "getImplType.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		public override unsafe bool IsReversible {
			[Register ("isReversible", "()Z", "")]
			get {
				const string __id = "isReversible.()Z";
				var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		public override unsafe int SynHighNegSupport {
			[Register ("getSynHighNegSupport", "()I", "")]
			get {
				const string __id = "getSynHighNegSupport.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		public override unsafe int SynHighPosSupport {
			[Register ("getSynHighPosSupport", "()I", "")]
			get {
				const string __id = "getSynHighPosSupport.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		public override unsafe int SynLowNegSupport {
			[Register ("getSynLowNegSupport", "()I", "")]
			get {
				const string __id = "getSynLowNegSupport.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		public override unsafe int SynLowPosSupport {
			[Register ("getSynLowPosSupport", "()I", "")]
			get {
				const string __id = "getSynLowPosSupport.()I";
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		[Register ("getHPSynthesisFilter", "()[F", "")]
		public override unsafe float[] GetHPSynthesisFilter ()
		{
			const string __id = "getHPSynthesisFilter.()[F";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// Returns a new managed copy of the Java float array; writing to it doesn't change the
			// filter.
			return (float[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (float));
		}

		[Register ("getLPSynthesisFilter", "()[F", "")]
		public override unsafe float[] GetLPSynthesisFilter ()
		{
			const string __id = "getLPSynthesisFilter.()[F";
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			return (float[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (float));
		}

		[Register ("isSameAsFullWT", "(III)Z", "")]
		public override unsafe bool IsSameAsFullWT (int tailOvrlp, int headOvrlp, int inLen)
		{
			const string __id = "isSameAsFullWT.(III)Z";
			// Three slots in the order of the (III)Z signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (tailOvrlp);
			__args [1] = new JniArgumentValue (headOvrlp);
			__args [2] = new JniArgumentValue (inLen);
			var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			return __rm;
		}
	}
}

/*
 * Makes a Java abstract filter class usable from C#. AnWTFilter declares abstract properties and
 * methods, each tied by a Register attribute to a Java getter or method and its JNI signature.
 * AnWTFilterInvoker implements them by calling the Java object through JNI. The invoker is the
 * concrete type used to wrap Java instances, because AnWTFilter itself cannot be instantiated. Int
 * and bool results come back directly, while float array results are copied into new managed
 * arrays. Every call goes through a per-class _members table that caches the Java method lookups.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/AnWTFilter", DoNotGenerateAcw=true)]
	public abstract partial class AnWTFilter : global::Java.Lang.Object, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.IWaveletFilter {
		/// <summary>
		/// Lookup table for the abstract Java class, shared by the static class_ref and the peer
		/// properties below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/AnWTFilter", typeof (AnWTFilter));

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

		/// <summary>
		/// Only wraps an existing Java object. A managed subclass passes its handle and ownership
		/// through to Java.Lang.Object.
		/// </summary>
		protected AnWTFilter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public abstract int AnHighNegSupport {
			[Register ("getAnHighNegSupport", "()I", "")] get;
		}

		public abstract int AnHighPosSupport {
			[Register ("getAnHighPosSupport", "()I", "")] get;
		}

		public abstract int AnLowNegSupport {
			[Register ("getAnLowNegSupport", "()I", "")] get;
		}

		public abstract int AnLowPosSupport {
			[Register ("getAnLowPosSupport", "()I", "")] get;
		}

		public abstract int FilterType {
			[Register ("getFilterType", "()I", "")] get;
		}

		public abstract int ImplType {
			[Register ("getImplType", "()I", "")] get;
		}

		public abstract bool IsReversible {
			[Register ("isReversible", "()Z", "")] get;
		}

		public abstract int SynHighNegSupport {
			[Register ("getSynHighNegSupport", "()I", "")] get;
		}

		public abstract int SynHighPosSupport {
			[Register ("getSynHighPosSupport", "()I", "")] get;
		}

		public abstract int SynLowNegSupport {
			[Register ("getSynLowNegSupport", "()I", "")] get;
		}

		public abstract int SynLowPosSupport {
			[Register ("getSynLowPosSupport", "()I", "")] get;
		}

		/// <summary>
		/// The ()[F signature means the Java method returns a float array. Implementations return a
		/// managed float[] holding those values.
		/// </summary>
		[Register ("getHPSynthesisFilter", "()[F", "")]
		public abstract float[] GetHPSynthesisFilter ();

		[Register ("getLPSynthesisFilter", "()[F", "")]
		public abstract float[] GetLPSynthesisFilter ();

		/// <summary>
		/// The three ints are mapped in the order tailOvrlp, headOvrlp, inLen, matching the (III)Z
		/// signature.
		/// </summary>
		[Register ("isSameAsFullWT", "(III)Z", "")]
		public abstract bool IsSameAsFullWT (int tailOvrlp, int headOvrlp, int inLen);
	}

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/AnWTFilter", DoNotGenerateAcw=true)]
	internal partial class AnWTFilterInvoker : AnWTFilter {
		/// <summary>
		/// Created by the runtime when a Java object of the abstract class must be given a managed
		/// wrapper.
		/// </summary>
		public AnWTFilterInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// The invoker keeps its own lookup table registered with its own managed type, but under
		/// the same Java class name as AnWTFilter. The Java methods it calls are therefore the ones
		/// of that class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/AnWTFilter", typeof (AnWTFilterInvoker));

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

		public override unsafe int AnHighNegSupport {
			[Register ("getAnHighNegSupport", "()I", "")]
			get {
				const string __id = "getAnHighNegSupport.()I";
				// InvokeAbstractInt32Method calls the Java method without a managed override step,
				// so the value always comes from the Java object's own implementation.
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
				// Z results arrive as a JNI boolean and are returned as a C# bool.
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
			// GetArray copies the Java float array into a new managed float[] and takes over the
			// local reference. Changes to the returned array never reach the Java filter, and each
			// call allocates a new copy.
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
			// Three slots filled in signature order. Swapping tailOvrlp and headOvrlp would
			// compile but pass the values to the wrong Java parameters.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (tailOvrlp);
			__args [1] = new JniArgumentValue (headOvrlp);
			__args [2] = new JniArgumentValue (inLen);
			var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			return __rm;
		}
	}
}

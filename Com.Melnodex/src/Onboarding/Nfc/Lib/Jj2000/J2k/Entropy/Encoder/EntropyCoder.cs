/*
 * Binds an abstract Java entropy coder class for use from .NET over JNI. EntropyCoder declares the
 * block-size, next-code-block, precinct-partition and precinct-size queries as abstract, and it
 * forwards the code-block origin and analysis subband tree queries through virtual JNI calls.
 * EntropyCoderInvoker is the concrete wrapper the runtime uses for a Java instance of the abstract
 * class, and it implements each abstract member by calling the Java method of the same name.
 * Primitive results pass through unchanged, object results are wrapped as managed peers, and
 * object arguments are kept alive until the call returns.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/EntropyCoder", DoNotGenerateAcw=true)]
	public abstract partial class EntropyCoder : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.ImgDataAdapter, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.ICodedCBlkDataSrcEnc, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.IStdEntropyCoderOptions {
		/// <summary>
		/// Static and shared by all instances. It resolves the Java class by its JNI name and looks
		/// up methods by the keys below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/EntropyCoder", typeof (EntropyCoder));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Lets the runtime pick virtual dispatch for an exact EntropyCoder wrapper and nonvirtual
		/// dispatch for a managed subclass, so an override that calls base does not recurse.
		/// </summary>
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
		/// Used by the runtime to wrap an existing Java object. The transfer argument decides
		/// ownership of the reference.
		/// </summary>
		protected EntropyCoder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("getCBlkHeight", "(II)I", "")]
		public abstract int GetCBlkHeight (int t, int c);

		[Register ("getCBlkWidth", "(II)I", "")]
		public abstract int GetCBlkWidth (int t, int c);

		/// <summary>
		/// Passes a component index and an existing stats object, which may be null, and returns
		/// whatever object Java returns, wrapped as a peer.
		/// </summary>
		[Register ("getNextCodeBlock", "(ILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/CBlkRateDistStats;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/CBlkRateDistStats;", "")]
		public abstract global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.CBlkRateDistStats GetNextCodeBlock (int c, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.CBlkRateDistStats ccb);

		[Register ("getPPX", "(III)I", "")]
		public abstract int GetPPX (int t, int c, int rl);

		[Register ("getPPY", "(III)I", "")]
		public abstract int GetPPY (int t, int c, int rl);

		/// <summary>
		/// The order here is c then t, the reverse of the t, c order in the size queries. The
		/// invoker passes the two values to Java in this same order, so swapping them silently
		/// queries a different tile and component.
		/// </summary>
		[Register ("precinctPartitionUsed", "(II)Z", "")]
		public abstract bool PrecinctPartitionUsed (int c, int t);

		/// <summary>
		/// Getter with no arguments, so null replaces the argument array. CbULY follows the same
		/// path with its own key.
		/// </summary>
		public virtual unsafe int CbULX {
			[Register ("getCbULX", "()I", "")]
			get {
				const string __id = "getCbULX.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		public virtual unsafe int CbULY {
			[Register ("getCbULY", "()I", "")]
			get {
				const string __id = "getCbULY.()I";
				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Virtual, so it uses the threshold check. The arguments t and c go over as two ints, and
		/// the returned reference is wrapped with ownership of its local reference.
		/// </summary>
		[Register ("getAnSubbandTree", "(II)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/SubbandAn;", "")]
		public virtual unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn GetAnSubbandTree (int t, int c)
		{
			const string __id = "getAnSubbandTree.(II)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/analysis/SubbandAn;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (t);
			__args [1] = new JniArgumentValue (c);
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Analysis.SubbandAn> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/EntropyCoder", DoNotGenerateAcw=true)]
	internal partial class EntropyCoderInvoker : EntropyCoder {
		/// <summary>
		/// The runtime creates this wrapper when a Java object must be surfaced as the abstract
		/// EntropyCoder type.
		/// </summary>
		public EntropyCoderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Keyed to the invoker type over the same Java class, so lookups resolve against the Java
		/// class while ManagedPeerType reports the invoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/EntropyCoder", typeof (EntropyCoderInvoker));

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

		[Register ("getCBlkHeight", "(II)I", "")]
		public override unsafe int GetCBlkHeight (int t, int c)
		{
			// GetCBlkHeight and GetCBlkWidth pack t and then c into a two-slot array and return
			// Java's int unchanged. Only the method key differs between them.
			const string __id = "getCBlkHeight.(II)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (t);
			__args [1] = new JniArgumentValue (c);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

		[Register ("getCBlkWidth", "(II)I", "")]
		public override unsafe int GetCBlkWidth (int t, int c)
		{
			const string __id = "getCBlkWidth.(II)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (t);
			__args [1] = new JniArgumentValue (c);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

		[Register ("getNextCodeBlock", "(ILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/CBlkRateDistStats;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/CBlkRateDistStats;", "")]
		public override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.CBlkRateDistStats GetNextCodeBlock (int c, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.CBlkRateDistStats ccb)
		{
			const string __id = "getNextCodeBlock.(ILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/CBlkRateDistStats;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/encoder/CBlkRateDistStats;";
			// The try/finally only keeps ccb alive. Its raw handle sits in the argument array, so
			// the wrapper must not be collected before Java returns.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (c);
				// Null becomes a Java null reference instead of a failed cast.
				__args [1] = new JniArgumentValue ((ccb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ccb).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Encoder.CBlkRateDistStats> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (ccb);
			}
		}

		/// <summary>
		/// The argument rl is sent as the third int after t and c. GetPPY is identical apart from
		/// its key.
		/// </summary>
		[Register ("getPPX", "(III)I", "")]
		public override unsafe int GetPPX (int t, int c, int rl)
		{
			const string __id = "getPPX.(III)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (t);
			__args [1] = new JniArgumentValue (c);
			__args [2] = new JniArgumentValue (rl);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

		[Register ("getPPY", "(III)I", "")]
		public override unsafe int GetPPY (int t, int c, int rl)
		{
			const string __id = "getPPY.(III)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue (t);
			__args [1] = new JniArgumentValue (c);
			__args [2] = new JniArgumentValue (rl);
			var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			return __rm;
		}

		[Register ("precinctPartitionUsed", "(II)Z", "")]
		public override unsafe bool PrecinctPartitionUsed (int c, int t)
		{
			// The two values go over as c and then t, matching the declared order.
			const string __id = "precinctPartitionUsed.(II)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (c);
			__args [1] = new JniArgumentValue (t);
			// The JNI boolean result comes back as a .NET bool.
			var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			return __rm;
		}
	}
}

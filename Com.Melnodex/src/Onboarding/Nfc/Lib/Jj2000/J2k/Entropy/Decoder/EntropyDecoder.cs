/*
 * Binds an abstract Java entropy decoder class so .NET code can call it over JNI. EntropyDecoder
 * declares the two code-block accessors as abstract and forwards the subband tree and code-block
 * origin queries to Java by virtual dispatch. EntropyDecoderInvoker is the concrete wrapper the
 * runtime creates when a Java instance of the abstract class reaches managed code, and it sends
 * the abstract calls straight to the Java implementation. Every call packs its arguments into a
 * stack-allocated JNI argument array and invokes the method by its name-and-signature key. Any
 * returned object reference is then wrapped as a managed peer.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder {

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/EntropyDecoder", DoNotGenerateAcw=true)]
	public abstract partial class EntropyDecoder : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Quantization.Dequantizer.ICBlkQuantDataSrcDec, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.IStdEntropyCoderOptions {
		/// <summary>
		/// Resolves the Java class by its JNI name and looks up methods by the name-and-signature
		/// keys used below. It is static, so all instances share it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/EntropyDecoder", typeof (EntropyDecoder));

		/// <summary>
		/// Raw JNI handle of the bound Java class, available to other binding code in the assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable (DebuggerBrowsableState.Never)]
		[EditorBrowsable (EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime whether an instance is exactly this
		/// binding type or a managed subclass. For the exact type, calls use normal virtual JNI
		/// dispatch. For a subclass, calls go nonvirtually to this class's Java code, so a base
		/// call from an override does not loop back into that override.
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
		/// Used by the runtime to wrap a Java object that already exists. The transfer argument
		/// decides whether the wrapper owns the given reference.
		/// </summary>
		protected EntropyDecoder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Abstract here. For an instance created in Java, the call lands in
		/// EntropyDecoderInvoker.GetCodeBlock, which forwards c, m and n in that order, followed by
		/// the subband and the block.
		/// </summary>
		[Register ("getCodeBlock", "(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "")]
		public abstract global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk GetCodeBlock (int c, int m, int n, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn sb, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk cblk);

		[Register ("getInternCodeBlock", "(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "")]
		public abstract global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk GetInternCodeBlock (int c, int m, int n, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn sb, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk cblk);

		/// <summary>
		/// Overrides the adapter binding so the Java method is looked up through this class's peer
		/// members. The arguments t and c travel as two JNI ints, in that order.
		/// </summary>
		[Register ("getSynSubbandTree", "(II)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;", "")]
		public override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn GetSynSubbandTree (int t, int c)
		{
			const string __id = "getSynSubbandTree.(II)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (t);
			__args [1] = new JniArgumentValue (c);
			// Goes through the threshold check described above, so a managed subclass that calls
			// base still reaches the Java implementation.
			var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
			// TransferLocalRef gives the wrapper ownership of the returned local reference. A null
			// Java result comes back as null.
			return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Takes no arguments, so null stands in for the argument array. The Java int is returned
		/// unchanged, and CbULY below works the same way against getCbULY.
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
	}

	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/EntropyDecoder", DoNotGenerateAcw=true)]
	internal partial class EntropyDecoderInvoker : EntropyDecoder {
		/// <summary>
		/// The runtime creates this, not user code, when a Java object must be seen through the
		/// abstract EntropyDecoder type.
		/// </summary>
		public EntropyDecoderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		/// <summary>
		/// Keyed to the invoker type but to the same Java class. Method lookups still hit the Java
		/// class, while ManagedPeerType reports the invoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/EntropyDecoder", typeof (EntropyDecoderInvoker));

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

		[Register ("getCodeBlock", "(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "")]
		public override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk GetCodeBlock (int c, int m, int n, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn sb, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk cblk)
		{
			const string __id = "getCodeBlock.(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;";
			// The try/finally exists only for the GC.KeepAlive calls. The argument array holds sb
			// and cblk as raw handles, so without KeepAlive their wrappers could be collected and
			// the handles released while Java is still using them.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (c);
				__args [1] = new JniArgumentValue (m);
				__args [2] = new JniArgumentValue (n);
				// A null managed argument is sent as a null Java reference (IntPtr.Zero) instead
				// of failing on the cast.
				__args [3] = new JniArgumentValue ((sb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sb).Handle);
				__args [4] = new JniArgumentValue ((cblk == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cblk).Handle);
				// Abstract invocation always dispatches virtually, because the abstract Java
				// method has no base body to call nonvirtually.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (sb);
				GC.KeepAlive (cblk);
			}
		}

		[Register ("getInternCodeBlock", "(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;", "")]
		public override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk GetInternCodeBlock (int c, int m, int n, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn sb, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk cblk)
		{
			// Marshals exactly like GetCodeBlock, with the same argument order and the same
			// keep-alive rule. Only the Java method key differs.
			const string __id = "getInternCodeBlock.(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlk;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (c);
				__args [1] = new JniArgumentValue (m);
				__args [2] = new JniArgumentValue (n);
				__args [3] = new JniArgumentValue ((sb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sb).Handle);
				__args [4] = new JniArgumentValue ((cblk == null) ? IntPtr.Zero : ((global::Java.Lang.Object) cblk).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlk> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (sb);
				GC.KeepAlive (cblk);
			}
		}
	}
}

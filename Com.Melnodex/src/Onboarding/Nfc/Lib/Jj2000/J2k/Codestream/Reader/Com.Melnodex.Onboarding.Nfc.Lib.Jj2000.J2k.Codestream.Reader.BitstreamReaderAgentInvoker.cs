/*
 * Lets managed code call Java objects of the abstract BitstreamReaderAgent class by forwarding
 * each abstract method to the Java implementation over JNI. Each method looks up its Java target
 * by a name-and-signature string through one static JniPeerMembers table bound to the Java class.
 * Instances wrap a Java object that already exists, reached through its handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader {
	/// <summary>
	/// DoNotGenerateAcw=true means no Java wrapper class is produced for this type, so the named
	/// Java class must already exist.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/BitstreamReaderAgent", DoNotGenerateAcw=true)]
	internal class BitstreamReaderAgentInvoker : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.Reader.BitstreamReaderAgent {

		/// <summary>
		/// Shared by all instances. Each __id string below must match the Java method name and JNI
		/// signature exactly, or the lookup fails when the method is called.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/reader/BitstreamReaderAgent", typeof (BitstreamReaderAgentInvoker));

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			// Returning the peer type of this class means calls arriving here are treated as not
			// overridden in managed code, so they go straight to Java.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The transfer value decides whether this wrapper takes ownership of the JNI reference in
		/// handle.
		/// </summary>
		public BitstreamReaderAgentInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}


		[global::Android.Runtime.Register ("nextTile", "()V", "GetNextTileHandler")]
		public override unsafe void NextTile ()
		{
			const string __id = "nextTile.()V";
			// Null arguments suit the ()V signature. Abstract invocation dispatches virtually, so
			// the concrete Java subclass's method runs.
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		[global::Android.Runtime.Register ("setTile", "(II)V", "GetSetTile_IIHandler")]
		public override unsafe void SetTile (int x, int y)
		{
			const string __id = "setTile.(II)V";
			// The slots are filled in the order of the (II) signature: x first, then y.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (x);
			__args [1] = new JniArgumentValue (y);
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
		}

		[global::Android.Runtime.Register ("getCodeBlock", "(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;IILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/DecLyrdCBlk;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/DecLyrdCBlk;", "GetGetCodeBlock_IIILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_synthesis_SubbandSyn_IILcom_melnodex_onboarding_nfc_lib_jj2000_j2k_entropy_decoder_DecLyrdCBlk_Handler")]
		public override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder.DecLyrdCBlk GetCodeBlock (int c, int m, int n, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn sb, int fl, int nl, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder.DecLyrdCBlk ccb)
		{
			const string __id = "getCodeBlock.(IIILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;IILcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/DecLyrdCBlk;)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/entropy/decoder/DecLyrdCBlk;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [7];
				__args [0] = new JniArgumentValue (c);
				__args [1] = new JniArgumentValue (m);
				__args [2] = new JniArgumentValue (n);
				// A null managed argument becomes IntPtr.Zero, which Java receives as null.
				__args [3] = new JniArgumentValue (sb == null ? IntPtr.Zero : ((global::Java.Lang.Object) sb).Handle);
				__args [4] = new JniArgumentValue (fl);
				__args [5] = new JniArgumentValue (nl);
				__args [6] = new JniArgumentValue (ccb == null ? IntPtr.Zero : ((global::Java.Lang.Object) ccb).Handle);
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, which
				// releases it.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Entropy.Decoder.DecLyrdCBlk> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The KeepAlive calls keep sb and ccb reachable until the Java call returns, so
				// their handles stay valid while Java uses them.
				GC.KeepAlive (sb);
				GC.KeepAlive (ccb);
			}
		}

	}
}

/*
 * Lets managed code hold a Java object known only as MultiResImgDataAdapter and call its
 * getSynSubbandTree method through JNI. The shared peer-members table resolves the Java method
 * from a name-and-signature string. The two int arguments are packed into a stack buffer. The
 * returned local reference becomes a SubbandSyn wrapper that takes ownership of it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/interface[@name='MultiResImgDataAdapter']"
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/MultiResImgDataAdapter", DoNotGenerateAcw=true)]
	internal class MultiResImgDataAdapterInvoker : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.MultiResImgDataAdapter {

		/// <summary>
		/// One table per class, shared by every instance; both JniPeerMembers and ThresholdType
		/// return it, so each lookup here resolves against the same Java type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/MultiResImgDataAdapter", typeof (MultiResImgDataAdapterInvoker));

		/// <summary>
		/// Only wraps a Java reference that already exists; transfer tells the base class whether
		/// it takes over the reference or leaves it with the caller.
		/// </summary>
		public MultiResImgDataAdapterInvoker (nint handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.synthesis']/interface[@name='MultiResImgDataAdapter']/method[@name='getSynSubbandTree' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[global::Android.Runtime.Register ("getSynSubbandTree", "(II)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;", "GetGetSynSubbandTree_IIHandler")]
		public override unsafe global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn? GetSynSubbandTree (int t, int c)
		{
			// The id joins the Java method name to its JNI signature, two ints in and a SubbandSyn
			// out. It must match the Java declaration exactly, or the lookup fails when the call
			// is made.
			const string __id = "getSynSubbandTree.(II)Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/synthesis/SubbandSyn;";

			try {

				var __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (t);
				__args [1] = new JniArgumentValue (c);
				// Dispatches to the method of whatever concrete Java class this object is, since
				// the managed side has no body of its own.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args);
				// TransferLocalRef hands the returned local reference to the wrapper, so it is not
				// deleted here.
				return global::Java.Lang.Object.GetObject<global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Synthesis.SubbandSyn> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}

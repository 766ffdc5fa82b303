/*
 * A managed proxy for Java objects typed as the abstract ROIMaskGenerator, forwarding its two
 * abstract methods to the Java implementation over JNI. Each call packs its arguments into a
 * stack-allocated JniArgumentValue array in signature order. It then invokes the Java method by
 * name and JNI signature through one member table shared by the class. Wrapped arguments are kept
 * reachable until the call returns. DoNotGenerateAcw means no Java callable wrapper is generated
 * for this type.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Roi.Encoder;

// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.roi.encoder']/class[@name='ROIMaskGenerator']"
[global::Android.Runtime.Register("com/melnodex/onboarding/nfc/lib/jj2000/j2k/roi/encoder/ROIMaskGenerator", DoNotGenerateAcw=true)]
internal class ROIMaskGeneratorInvoker : global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Roi.Encoder.ROIMaskGenerator {
	/// <summary>
	/// Wraps an existing Java reference; transfer tells the base class how ownership of that JNI
	/// reference is handled.
	/// </summary>
	public ROIMaskGeneratorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

	/// <summary>
	/// One static table, keyed by the Java class name, caches method lookups for every instance.
	/// </summary>
	static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/roi/encoder/ROIMaskGenerator", typeof (ROIMaskGeneratorInvoker));

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	public override global::Java.Interop.JniPeerMembers JniPeerMembers {
		// Returning this table makes the base class resolve Java members against ROIMaskGenerator
		// rather than its own type.
		get { return _members; }
	}

	[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
	[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
	protected override global::System.Type ThresholdType {
		// The threshold type is ROIMaskGeneratorInvoker, taken from the member table.
		get { return _members.ManagedPeerType; }
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.roi.encoder']/class[@name='ROIMaskGenerator']/method[@name='getROIMask' and count(parameter)=4 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.image.DataBlkInt'] and parameter[2][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.Subband'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
	[Register ("getROIMask", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlkInt;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;II)Z", "GetGetROIMask_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_image_DataBlkInt_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_Subband_IIHandler")]
	public override unsafe bool GetROIMask (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Image.DataBlkInt? db, global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband? sb, int magbits, int c)
	{
		try {
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			// A null wrapper becomes IntPtr.Zero, so the Java method receives null.
			__args [0] = new JniArgumentValue ((db == null) ? IntPtr.Zero : ((global::Java.Lang.Object) db).Handle);
			__args [1] = new JniArgumentValue ((sb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sb).Handle);
			__args [2] = new JniArgumentValue (magbits);
			__args [3] = new JniArgumentValue (c);
			// An abstract invocation dispatches virtually, so the Java object's own override of
			// getROIMask runs and its boolean is returned unchanged.
			var __rm = _members.InstanceMethods.InvokeAbstractBooleanMethod ("getROIMask.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/image/DataBlkInt;Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;II)Z", this, __args);
			return __rm;
		} finally {
			// Keeps the wrappers reachable so their handles stay valid until the Java call has
			// finished.
			GC.KeepAlive (db);
			GC.KeepAlive (sb);
		}
	}

	// Metadata.xml XPath method reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.roi.encoder']/class[@name='ROIMaskGenerator']/method[@name='makeMask' and count(parameter)=3 and parameter[1][@type='com.melnodex.onboarding.nfc.lib.jj2000.j2k.wavelet.Subband'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
	[Register ("makeMask", "(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;II)V", "GetMakeMask_Lcom_melnodex_onboarding_nfc_lib_jj2000_j2k_wavelet_Subband_IIHandler")]
	public override unsafe void MakeMask (global::Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Wavelet.Subband? sb, int magbits, int n)
	{
		try {
			// Three slots hold the Subband handle and the two ints, matching the (Subband;II)V
			// signature.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			__args [0] = new JniArgumentValue ((sb == null) ? IntPtr.Zero : ((global::Java.Lang.Object) sb).Handle);
			__args [1] = new JniArgumentValue (magbits);
			__args [2] = new JniArgumentValue (n);
			// No result is read back; only exceptions from the Java side would surface here.
			_members.InstanceMethods.InvokeAbstractVoidMethod ("makeMask.(Lcom/melnodex/onboarding/nfc/lib/jj2000/j2k/wavelet/Subband;II)V", this, __args);
		} finally {
			GC.KeepAlive (sb);
		}
	}

}

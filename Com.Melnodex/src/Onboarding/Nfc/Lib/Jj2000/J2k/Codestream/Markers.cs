/*
 * Defines codestream marker codes and header field constants as compile-time values, and lets a
 * Java object of the matching Java type be used from managed code. Markers only holds constants
 * and cannot be instantiated. IMarkersInvoker wraps a JNI handle as IMarkers: its constructor
 * checks the handle's Java type, then keeps the object's runtime class in a global reference,
 * which Dispose frees before the base wrapper is torn down. The static _members table supplies the
 * Java class handle for both the type check and the peer-type properties.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream {
	
	// Metadata.xml XPath class reference: path="/api/package[@name='com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream']/interface[@name='Markers']"
	[Obsolete ("Use the 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers' type. This class will be removed in a future release.", false)]
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/Markers" +
		"", DoNotGenerateAcw=true)]
	public abstract class Markers : global::Java.Lang.Object {
		/// <summary>
		/// Marker codes are stored as signed 16-bit values. Read as unsigned, -173 is 65536 - 173 =
		/// 65363, which is 0xFF53. A code held as an unsigned int (65363) will not equal this
		/// constant unless it is first cast to short.
		/// </summary>
		[Register ("COC")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.Coc'. This class will be removed in a future release.")]
		public const short Coc = -173;
		[Register ("COD")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.Cod'. This class will be removed in a future release.")]
		public const short Cod = -174;
		[Register ("COM")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.Com'. This class will be removed in a future release.")]
		public const short Com = -156;
		[Register ("CRG")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.Crg'. This class will be removed in a future release.")]
		public const short Crg = -157;
		[Register ("EOC")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.Eoc'. This class will be removed in a future release.")]
		public const short Eoc = -39;
		[Register ("EPH")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.Eph'. This class will be removed in a future release.")]
		public const short Eph = -110;
		[Register ("EPH_LENGTH")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.EphLength'. This class will be removed in a future release.")]
		public const short EphLength = (short) 2;
		[Register ("ERS_SEG_SYMBOLS")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.ErsSegSymbols'. This class will be removed in a future release.")]
		public const int ErsSegSymbols = 2;
		[Register ("ERS_SOP")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.ErsSop'. This class will be removed in a future release.")]
		public const int ErsSop = 1;
		[Register ("MAX_COMP_BITDEPTH")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.MaxCompBitdepth'. This class will be removed in a future release.")]
		public const int MaxCompBitdepth = 38;
		[Register ("MAX_LPPM")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.MaxLppm'. This class will be removed in a future release.")]
		public const int MaxLppm = 65535;
		[Register ("MAX_LPPT")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.MaxLppt'. This class will be removed in a future release.")]
		public const int MaxLppt = 65535;
		[Register ("PLM")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.Plm'. This class will be removed in a future release.")]
		public const short Plm = -169;
		[Register ("PLT")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.Plt'. This class will be removed in a future release.")]
		public const short Plt = -168;
		[Register ("POC")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.Poc'. This class will be removed in a future release.")]
		public const short Poc = -161;
		[Register ("PPM")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.Ppm'. This class will be removed in a future release.")]
		public const short Ppm = -160;
		[Register ("PPT")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.Ppt'. This class will be removed in a future release.")]
		public const short Ppt = -159;
		[Register ("PRECINCT_PARTITION_DEF_SIZE")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.PrecinctPartitionDefSize'. This class will be removed in a future release.")]
		public const int PrecinctPartitionDefSize = 65535;
		[Register ("QCC")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.Qcc'. This class will be removed in a future release.")]
		public const short Qcc = -163;
		[Register ("QCD")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.Qcd'. This class will be removed in a future release.")]
		public const short Qcd = -164;
		[Register ("RCOM_GEN_USE")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.RcomGenUse'. This class will be removed in a future release.")]
		public const short RcomGenUse = (short) 1;
		[Register ("RGN")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.Rgn'. This class will be removed in a future release.")]
		public const short Rgn = -162;
		/// <summary>
		/// 0 sets no bit, while RsizErFlag (1) and RsizRoi (2) are separate bits. A value of 3
		/// therefore carries both flags, and 0 carries neither.
		/// </summary>
		[Register ("RSIZ_BASELINE")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.RsizBaseline'. This class will be removed in a future release.")]
		public const int RsizBaseline = 0;
		[Register ("RSIZ_ER_FLAG")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.RsizErFlag'. This class will be removed in a future release.")]
		public const int RsizErFlag = 1;
		[Register ("RSIZ_ROI")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.RsizRoi'. This class will be removed in a future release.")]
		public const int RsizRoi = 2;
		/// <summary>
		/// The five Scox values 1, 2, 4, 8 and 16 are each one distinct bit and can be OR-ed
		/// together. For example, ScoxUseSop | ScoxUseEph is 2 | 4 = 6, and 6 &amp;
		/// ScoxPrecinctPartition is 0, so that flag reads as clear.
		/// </summary>
		[Register ("SCOX_HOR_CB_PART")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.ScoxHorCbPart'. This class will be removed in a future release.")]
		public const int ScoxHorCbPart = 8;
		[Register ("SCOX_PRECINCT_PARTITION")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.ScoxPrecinctPartition'. This class will be removed in a future release.")]
		public const int ScoxPrecinctPartition = 1;
		[Register ("SCOX_USE_EPH")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.ScoxUseEph'. This class will be removed in a future release.")]
		public const int ScoxUseEph = 4;
		[Register ("SCOX_USE_SOP")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.ScoxUseSop'. This class will be removed in a future release.")]
		public const int ScoxUseSop = 2;
		[Register ("SCOX_VER_CB_PART")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.ScoxVerCbPart'. This class will be removed in a future release.")]
		public const int ScoxVerCbPart = 16;
		[Register ("SIZ")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.Siz'. This class will be removed in a future release.")]
		public const short Siz = -175;
		[Register ("SOC")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.Soc'. This class will be removed in a future release.")]
		public const short Soc = -177;
		[Register ("SOD")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.Sod'. This class will be removed in a future release.")]
		public const short Sod = -109;
		[Register ("SOP")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.Sop'. This class will be removed in a future release.")]
		public const short Sop = -111;
		[Register ("SOP_LENGTH")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.SopLength'. This class will be removed in a future release.")]
		public const short SopLength = (short) 6;
		[Register ("SOT")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.Sot'. This class will be removed in a future release.")]
		public const short Sot = -112;
		/// <summary>
		/// 31 is five set bits (0b11111), and SqcxGbMsk (7) is three (0b111). Applied as (v
		/// &gt;&gt; SqcxExpShift) &amp; SqcxExpMask and (v &gt;&gt; SqcxGbShift) &amp; SqcxGbMsk to
		/// v = 75 (0b01001011), they give 75 &gt;&gt; 3 = 9, then 9 &amp; 31 = 9; and 75 &gt;&gt; 5
		/// = 2, then 2 &amp; 7 = 2.
		/// </summary>
		[Register ("SQCX_EXP_MASK")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.SqcxExpMask'. This class will be removed in a future release.")]
		public const int SqcxExpMask = 31;
		[Register ("SQCX_EXP_SHIFT")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.SqcxExpShift'. This class will be removed in a future release.")]
		public const int SqcxExpShift = 3;
		[Register ("SQCX_GB_MSK")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.SqcxGbMsk'. This class will be removed in a future release.")]
		public const int SqcxGbMsk = 7;
		[Register ("SQCX_GB_SHIFT")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.SqcxGbShift'. This class will be removed in a future release.")]
		public const int SqcxGbShift = 5;
		/// <summary>
		/// 0, 1 and 2 are plain distinct codes, not bits. Since x &amp; 0 is always 0, only an
		/// equality test can tell SqcxNoQuantization apart.
		/// </summary>
		[Register ("SQCX_NO_QUANTIZATION")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.SqcxNoQuantization'. This class will be removed in a future release.")]
		public const int SqcxNoQuantization = 0;
		[Register ("SQCX_SCALAR_DERIVED")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.SqcxScalarDerived'. This class will be removed in a future release.")]
		public const int SqcxScalarDerived = 1;
		[Register ("SQCX_SCALAR_EXPOUNDED")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.SqcxScalarExpounded'. This class will be removed in a future release.")]
		public const int SqcxScalarExpounded = 2;
		[Register ("SRGN_IMPLICIT")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.SrgnImplicit'. This class will be removed in a future release.")]
		public const int SrgnImplicit = 0;
		[Register ("SSIZ_DEPTH_BITS")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.SsizDepthBits'. This class will be removed in a future release.")]
		public const int SsizDepthBits = 7;
		[Register ("TLM")]
		[Obsolete ("Use 'Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers.Tlm'. This class will be removed in a future release.")]
		public const short Tlm = -171;

		internal Markers ()
		{
		}
	}
	
	/// <summary>
	/// Wraps a Java object handle so it can be used through IMarkers. The registered Java name is
	/// the one that Validate checks handles against.
	/// </summary>
	[global::Android.Runtime.Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/Markers", DoNotGenerateAcw=true)]
	internal class IMarkersInvoker : global::Java.Lang.Object, Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers {
		/// <summary>
		/// Global reference to the wrapped object's runtime class, owned by this instance. The
		/// constructor creates it and Dispose releases it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Class handle of the declared Java type, read from _members. Unlike class_ref, it is
		/// shared by all instances.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
		
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed object for the handle, typed as IMarkers; the nullable return type
		/// allows null. The transfer argument says whether this call takes over the JNI reference.
		/// </summary>
		public static IMarkers? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkers> (handle, transfer);
		}
		
		/// <summary>
		/// Validate runs inside the base constructor's argument list. A handle of the wrong Java
		/// type therefore throws InvalidCastException before the base wrapper takes it, and the
		/// message names the handle's actual class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.melnodex.onboarding.nfc.lib.jj2000.j2k.codestream.Markers"));
			return handle;
		}
		
		protected override void Dispose (bool disposing)
		{
			// The reference is deleted only when non-zero and then zeroed. A second Dispose call
			// therefore skips the delete instead of freeing the same global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		
		public IMarkersInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference, valid only in the current JNI frame. It is
			// promoted to a global reference for storage, and the local one is deleted at once so
			// local references do not pile up.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		/// <summary>
		/// Static readonly fields are initialised when the type is initialised, before any static
		/// member runs. The properties above that read this field can therefore appear before it in
		/// the file.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/Markers", typeof (IMarkersInvoker));
	}
}

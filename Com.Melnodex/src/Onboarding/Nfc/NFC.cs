/*
 * Declares the NFC result callback contract plus two JPEG 2000 codestream constant tables from the
 * jj2000 package. INFCResultListener reports either an NFCDataRequest on success or an
 * NFCErrorCode on failure. IMarkers and IProgressionType declare no methods and carry only
 * constants. Each constant's Register names the Java field it mirrors, and C# permits const
 * members in interfaces.
 */
using System;
using Android.Runtime;

namespace Com.Melnodex.Onboarding.Nfc
{
    [Register ("com/melnodex/onboarding/nfc/NFCResultListener", "", "Com.Melnodex.Onboarding.Nfc.INFCResultListenerInvoker")]
    public interface INFCResultListener : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {

        /// <summary>
        /// Receives the NFCDataRequest entity from the nfc.entity package.
        /// </summary>
        [Register ("onNFCSuccess", "(Lcom/melnodex/onboarding/nfc/entity/NFCDataRequest;)V", "GetOnNFCSuccess_Lcom_melnodex_onboarding_nfc_entity_NFCDataRequest_Handler:Com.Melnodex.Onboarding.Nfc.INFCResultListenerInvoker, OnBoardingSDK")]
        void OnNFCSuccess(Com.Melnodex.Onboarding.Nfc.Entity.NFCDataRequest request);

        /// <summary>
        /// Failure carries only an NFCErrorCode and no message string.
        /// </summary>
        [Register ("onNFCFailed", "(Lcom/melnodex/onboarding/nfc/entity/NFCErrorCode;)V", "GetOnNFCFailed_Lcom_melnodex_onboarding_nfc_entity_NFCErrorCode_Handler:Com.Melnodex.Onboarding.Nfc.INFCResultListenerInvoker, OnBoardingSDK")]
        void OnNFCFailed(Com.Melnodex.Onboarding.Nfc.Entity.NFCErrorCode errorCode);
    }
}

namespace Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream
{
    /// <summary>
    /// Marker codes are signed shorts holding 16-bit values whose high byte is 0xFF, which is why
    /// they appear negative. For example, -173 plus 65536 is 65363, or 0xFF53, and SOC's -177 is
    /// 0xFF4F.
    /// </summary>
    [Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/Markers", "", "Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IMarkersInvoker")]
    public interface IMarkers : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        [Register ("COC")]
        public const short Coc = -173;
        [Register ("COD")]
        public const short Cod = -174;
        [Register ("COM")]
        public const short Com = -156;
        [Register ("CRG")]
        public const short Crg = -157;
        [Register ("EOC")]
        public const short Eoc = -39;
        [Register ("EPH")]
        public const short Eph = -110;
        /// <summary>
        /// EPH_LENGTH and SOP_LENGTH are fixed lengths of 2 and 6, stored as shorts like the marker
        /// codes.
        /// </summary>
        [Register ("EPH_LENGTH")]
        public const short EphLength = 2;
        [Register ("ERS_SEG_SYMBOLS")]
        public const int ErsSegSymbols = 2;
        [Register ("ERS_SOP")]
        public const int ErsSop = 1;
        [Register ("MAX_COMP_BITDEPTH")]
        public const int MaxCompBitdepth = 38;
        /// <summary>
        /// 65535 is the largest unsigned 16-bit value. It serves as the cap for both MAX_LPPM and
        /// MAX_LPPT and as PRECINCT_PARTITION_DEF_SIZE.
        /// </summary>
        [Register ("MAX_LPPM")]
        public const int MaxLppm = 65535;
        [Register ("MAX_LPPT")]
        public const int MaxLppt = 65535;
        [Register ("PLM")]
        public const short Plm = -169;
        [Register ("PLT")]
        public const short Plt = -168;
        [Register ("POC")]
        public const short Poc = -161;
        [Register ("PPM")]
        public const short Ppm = -160;
        [Register ("PPT")]
        public const short Ppt = -159;
        [Register ("PRECINCT_PARTITION_DEF_SIZE")]
        public const int PrecinctPartitionDefSize = 65535;
        [Register ("QCC")]
        public const short Qcc = -163;
        [Register ("QCD")]
        public const short Qcd = -164;
        [Register ("RCOM_GEN_USE")]
        public const short RcomGenUse = 1;
        [Register ("RGN")]
        public const short Rgn = -162;
        [Register ("RSIZ_BASELINE")]
        public const int RsizBaseline = 0;
        /// <summary>
        /// RSIZ_ER_FLAG 1 and RSIZ_ROI 2 occupy separate bits, and RSIZ_BASELINE is 0 with no bits
        /// set.
        /// </summary>
        [Register ("RSIZ_ER_FLAG")]
        public const int RsizErFlag = 1;
        [Register ("RSIZ_ROI")]
        public const int RsizRoi = 2;
        /// <summary>
        /// The SCOX values 8, 1, 4, 2 and 16 are each a distinct single bit, so they can be tested
        /// independently within one value.
        /// </summary>
        [Register ("SCOX_HOR_CB_PART")]
        public const int ScoxHorCbPart = 8;
        [Register ("SCOX_PRECINCT_PARTITION")]
        public const int ScoxPrecinctPartition = 1;
        [Register ("SCOX_USE_EPH")]
        public const int ScoxUseEph = 4;
        [Register ("SCOX_USE_SOP")]
        public const int ScoxUseSop = 2;
        [Register ("SCOX_VER_CB_PART")]
        public const int ScoxVerCbPart = 16;
        [Register ("SIZ")]
        public const short Siz = -175;
        [Register ("SOC")]
        public const short Soc = -177;
        [Register ("SOD")]
        public const short Sod = -109;
        [Register ("SOP")]
        public const short Sop = -111;
        [Register ("SOP_LENGTH")]
        public const short SopLength = 6;
        [Register ("SOT")]
        public const short Sot = -112;
        /// <summary>
        /// Mask 31 spans five bits and mask 7 spans three. Paired by name with shifts 3 and 5, they
        /// reach bits 3–7 and 5–7 of an 8-bit value. For example, for a byte of 72, (72 &gt;&gt; 5)
        /// &amp; 7 gives 2.
        /// </summary>
        [Register ("SQCX_EXP_MASK")]
        public const int SqcxExpMask = 31;
        [Register ("SQCX_EXP_SHIFT")]
        public const int SqcxExpShift = 3;
        [Register ("SQCX_GB_MSK")]
        public const int SqcxGbMsk = 7;
        [Register ("SQCX_GB_SHIFT")]
        public const int SqcxGbShift = 5;
        /// <summary>
        /// The quantization styles are numbered 0, 1 and 2, so they are ordinal values, not bit
        /// flags.
        /// </summary>
        [Register ("SQCX_NO_QUANTIZATION")]
        public const int SqcxNoQuantization = 0;
        [Register ("SQCX_SCALAR_DERIVED")]
        public const int SqcxScalarDerived = 1;
        [Register ("SQCX_SCALAR_EXPOUNDED")]
        public const int SqcxScalarExpounded = 2;
        [Register ("SRGN_IMPLICIT")]
        public const int SrgnImplicit = 0;
        [Register ("SSIZ_DEPTH_BITS")]
        public const int SsizDepthBits = 7;
        [Register ("TLM")]
        public const short Tlm = -171;
    }

    /// <summary>
    /// Defines five progression orders numbered 0 to 4. Each name lists layer, resolution,
    /// component and position from outermost to innermost, as in JPEG 2000 progression order.
    /// </summary>
    [Register ("com/melnodex/onboarding/nfc/lib/jj2000/j2k/codestream/ProgressionType", "", "Com.Melnodex.Onboarding.Nfc.Lib.Jj2000.J2k.Codestream.IProgressionTypeInvoker")]
    public interface IProgressionType : IJavaObject, IDisposable, global::Java.Interop.IJavaPeerable
    {
        [Register ("COMP_POS_RES_LY_PROG")]
        public const int CompPosResLyProg = 4;
        [Register ("LY_RES_COMP_POS_PROG")]
        public const int LyResCompPosProg = 0;
        [Register ("POS_COMP_RES_LY_PROG")]
        public const int PosCompResLyProg = 3;
        [Register ("RES_LY_COMP_POS_PROG")]
        public const int ResLyCompPosProg = 1;
        [Register ("RES_POS_COMP_LY_PROG")]
        public const int ResPosCompLyProg = 2;
    }
}

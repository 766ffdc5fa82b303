using System;

/// <summary>
/// Callback delegate shapes. Each parameter list must match its Java method's JNI signature
/// exactly.
/// </summary>
internal delegate IntPtr _JniMarshal_PPSIZ_L (IntPtr jnienv, IntPtr klass, short p0, int p1, bool p2);
/// <summary>
/// Traced: PPSLI_V takes a short, an IntPtr and an int after the two pointers, and returns void.
/// </summary>
internal delegate void _JniMarshal_PPSLI_V (IntPtr jnienv, IntPtr klass, short p0, IntPtr p1, int p2);
internal delegate void _JniMarshal_PPI_V (IntPtr jnienv, IntPtr klass, int p0);
internal delegate void _JniMarshal_PPLJ_V (IntPtr jnienv, IntPtr klass, IntPtr p0, long p1);
internal delegate void _JniMarshal_PPLL_V (IntPtr jnienv, IntPtr klass, IntPtr p0, IntPtr p1);
internal delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate void _JniMarshal_PPL_V (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate bool _JniMarshal_PPL_Z (IntPtr jnienv, IntPtr klass, IntPtr p0);
internal delegate void _JniMarshal_PPSL_V (IntPtr jnienv, IntPtr klass, short p0, IntPtr p1);
internal delegate int _JniMarshal_PPS_I (IntPtr jnienv, IntPtr klass, short p0);
internal delegate IntPtr _JniMarshal_PPS_L (IntPtr jnienv, IntPtr klass, short p0);
internal delegate int _JniMarshal_PP_I (IntPtr jnienv, IntPtr klass);
internal delegate long _JniMarshal_PP_J (IntPtr jnienv, IntPtr klass);
internal delegate IntPtr _JniMarshal_PP_L (IntPtr jnienv, IntPtr klass);
internal delegate void _JniMarshal_PP_V (IntPtr jnienv, IntPtr klass);

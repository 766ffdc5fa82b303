using System;

/// <summary>
/// Callback delegate shapes. Each parameter list must match its Java method's JNI signature
/// exactly.
/// </summary>
internal delegate IntPtr _JniMarshal_PPSIZ_L (IntPtr jnienv, IntPtr klass, short p0, int p1, bool p2);
internal delegate void _JniMarshal_PPSLI_V (IntPtr jnienv, IntPtr klass, short p0, IntPtr p1, int p2);

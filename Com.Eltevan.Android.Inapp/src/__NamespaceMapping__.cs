/*
 * Declares the delegate types through which callbacks from Java reach managed code. Each one fixes
 * a single parameter list and return type, and every list starts with the jnienv and klass
 * pointers.
 */
using System;

/// <summary>
/// Callback delegate shapes. Each parameter list must match its Java method's JNI signature
/// exactly.
/// </summary>
delegate int _JniMarshal_PP_I (nint jnienv, nint klass);
delegate nint _JniMarshal_PP_L (nint jnienv, nint klass);
delegate void _JniMarshal_PP_V (nint jnienv, nint klass);
delegate bool _JniMarshal_PP_Z (nint jnienv, nint klass);
delegate nint _JniMarshal_PPI_L (nint jnienv, nint klass, int p0);
delegate void _JniMarshal_PPI_V (nint jnienv, nint klass, int p0);
delegate nint _JniMarshal_PPIL_L (nint jnienv, nint klass, int p0, nint p1);
delegate int _JniMarshal_PPL_I (nint jnienv, nint klass, nint p0);
delegate nint _JniMarshal_PPL_L (nint jnienv, nint klass, nint p0);
delegate void _JniMarshal_PPL_V (nint jnienv, nint klass, nint p0);
delegate bool _JniMarshal_PPL_Z (nint jnienv, nint klass, nint p0);
delegate void _JniMarshal_PPLL_V (nint jnienv, nint klass, nint p0, nint p1);
delegate void _JniMarshal_PPLLI_V (nint jnienv, nint klass, nint p0, nint p1, int p2);
delegate void _JniMarshal_PPLLL_V (nint jnienv, nint klass, nint p0, nint p1, nint p2);
/// <summary>
/// This is the longest shape: nine parameters, made of the two pointers, five nint values, a bool
/// as p5, then one more nint.
/// </summary>
delegate void _JniMarshal_PPLLLLLZL_V (nint jnienv, nint klass, nint p0, nint p1, nint p2, nint p3, nint p4, bool p5, nint p6);
delegate void _JniMarshal_PPZ_V (nint jnienv, nint klass, bool p0);

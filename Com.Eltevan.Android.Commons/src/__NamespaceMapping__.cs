/*
 * Declares delegate shapes for JNI callbacks: environment pointer, receiver handle, then
 * arguments.
 */
using System;

delegate void _JniMarshal_PPILL_V (nint jnienv, nint klass, int p0, nint p1, nint p2);
delegate void _JniMarshal_PPL_V (nint jnienv, nint klass, nint p0);

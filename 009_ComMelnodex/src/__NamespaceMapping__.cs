using System;

internal delegate int _JniMarshal_PPBII_I (IntPtr jnienv, IntPtr klass, sbyte p0, int p1, int p2);
internal delegate void _JniMarshal_PPCL_V (IntPtr jnienv, IntPtr klass, char p0, IntPtr p1);
internal delegate IntPtr _JniMarshal_PPIIIILLLLI_L (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, int p3, IntPtr p4, IntPtr p5, IntPtr p6, IntPtr p7, int p8);
internal delegate void _JniMarshal_PPIIILF_V (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, IntPtr p3, float p4);
internal delegate sbyte _JniMarshal_PPII_B (IntPtr jnienv, IntPtr klass, int p0, int p1);
internal delegate IntPtr _JniMarshal_PPILILZL_L (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, int p2, IntPtr p3, bool p4, IntPtr p5);
internal delegate bool _JniMarshal_PPJIJ_Z (IntPtr jnienv, IntPtr klass, long p0, int p1, long p2);
internal delegate void _JniMarshal_PPLIIIIIIF_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, int p3, int p4, int p5, int p6, float p7);
internal delegate void _JniMarshal_PPLIIILIIILII_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, int p3, IntPtr p4, int p5, int p6, int p7, IntPtr p8, int p9, int p10);
internal delegate void _JniMarshal_PPLIIILIILII_V (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, int p2, int p3, IntPtr p4, int p5, int p6, IntPtr p7, int p8, int p9);
internal delegate int _JniMarshal_PPLIZZI_I (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, bool p2, bool p3, int p4);
internal delegate int _JniMarshal_PPLIZZZ_I (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, bool p2, bool p3, bool p4);
internal delegate void _JniMarshal_PPSLII_V (IntPtr jnienv, IntPtr klass, short p0, IntPtr p1, int p2, int p3);

// Stand-in for the FeliCa SDK binding's generated JNI marshal delegates (the binding generator emits one per
// native callback shape: P = JNIEnv* / this, L = object reference, I = int, Z = boolean; after '_' the return type).

delegate IntPtr _JniMarshal_PPIII_L (IntPtr p0, IntPtr p1, int p2, int p3, int p4);
delegate IntPtr _JniMarshal_PPII_L (IntPtr p0, IntPtr p1, int p2, int p3);
delegate void _JniMarshal_PPILL_V (IntPtr p0, IntPtr p1, int p2, IntPtr p3, IntPtr p4);
delegate IntPtr _JniMarshal_PPIL_L (IntPtr p0, IntPtr p1, int p2, IntPtr p3);
delegate void _JniMarshal_PPIL_V (IntPtr p0, IntPtr p1, int p2, IntPtr p3);
delegate IntPtr _JniMarshal_PPI_L (IntPtr p0, IntPtr p1, int p2);
delegate void _JniMarshal_PPI_V (IntPtr p0, IntPtr p1, int p2);
delegate IntPtr _JniMarshal_PPLII_L (IntPtr p0, IntPtr p1, IntPtr p2, int p3, int p4);
delegate IntPtr _JniMarshal_PPLL_L (IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
delegate void _JniMarshal_PPLL_V (IntPtr p0, IntPtr p1, IntPtr p2, IntPtr p3);
delegate void _JniMarshal_PPLZ_V (IntPtr p0, IntPtr p1, IntPtr p2, bool p3);
delegate IntPtr _JniMarshal_PPL_L (IntPtr p0, IntPtr p1, IntPtr p2);
delegate void _JniMarshal_PPL_V (IntPtr p0, IntPtr p1, IntPtr p2);
delegate void _JniMarshal_PPZL_V (IntPtr p0, IntPtr p1, bool p2, IntPtr p3);
delegate IntPtr _JniMarshal_PP_L (IntPtr p0, IntPtr p1);
delegate void _JniMarshal_PP_V (IntPtr p0, IntPtr p1);

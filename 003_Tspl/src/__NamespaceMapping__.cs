using System;

/// <summary>
/// Reading the name PPIBBBBLIL_I: env, klass, then int, four sbytes, IntPtr, int, IntPtr, with an
/// int returned; the parameters below follow exactly that order.
/// </summary>
internal delegate int _JniMarshal_PPIBBBBLIL_I (IntPtr jnienv, IntPtr klass, int p0, sbyte p1, sbyte p2, sbyte p3, sbyte p4, IntPtr p5, int p6, IntPtr p7);
internal delegate int _JniMarshal_PPIBBBLBLIL_I (IntPtr jnienv, IntPtr klass, int p0, sbyte p1, sbyte p2, sbyte p3, IntPtr p4, sbyte p5, IntPtr p6, int p7, IntPtr p8);
internal delegate int _JniMarshal_PPIBBBLIL_I (IntPtr jnienv, IntPtr klass, int p0, sbyte p1, sbyte p2, sbyte p3, IntPtr p4, int p5, IntPtr p6);
internal delegate int _JniMarshal_PPIBBIILILIL_I (IntPtr jnienv, IntPtr klass, int p0, sbyte p1, sbyte p2, int p3, int p4, IntPtr p5, int p6, IntPtr p7, int p8, IntPtr p9);
internal delegate int _JniMarshal_PPIBBIILIL_I (IntPtr jnienv, IntPtr klass, int p0, sbyte p1, sbyte p2, int p3, int p4, IntPtr p5, int p6, IntPtr p7);
internal delegate int _JniMarshal_PPIBBLILIL_I (IntPtr jnienv, IntPtr klass, int p0, sbyte p1, sbyte p2, IntPtr p3, int p4, IntPtr p5, int p6, IntPtr p7);
internal delegate int _JniMarshal_PPIBBLIL_I (IntPtr jnienv, IntPtr klass, int p0, sbyte p1, sbyte p2, IntPtr p3, int p4, IntPtr p5);
/// <summary>
/// The letters map one to one onto parameters, so IBILILIL gives the int, sbyte, int, IntPtr, int,
/// IntPtr, int, IntPtr sequence of p0 to p7.
/// </summary>
internal delegate int _JniMarshal_PPIBILILIL_I (IntPtr jnienv, IntPtr klass, int p0, sbyte p1, int p2, IntPtr p3, int p4, IntPtr p5, int p6, IntPtr p7);
internal delegate int _JniMarshal_PPIBILIL_I (IntPtr jnienv, IntPtr klass, int p0, sbyte p1, int p2, IntPtr p3, int p4, IntPtr p5);
internal delegate int _JniMarshal_PPIBLBLIL_I (IntPtr jnienv, IntPtr klass, int p0, sbyte p1, IntPtr p2, sbyte p3, IntPtr p4, int p5, IntPtr p6);
internal delegate int _JniMarshal_PPIBLILIL_I (IntPtr jnienv, IntPtr klass, int p0, sbyte p1, IntPtr p2, int p3, IntPtr p4, int p5, IntPtr p6);
internal delegate int _JniMarshal_PPIBLIL_I (IntPtr jnienv, IntPtr klass, int p0, sbyte p1, IntPtr p2, int p3, IntPtr p4);
/// <summary>
/// Here IIIIILIL is five ints, an IntPtr, an int and an IntPtr, for p0 to p7.
/// </summary>
internal delegate int _JniMarshal_PPIIIIILIL_I (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, int p3, int p4, IntPtr p5, int p6, IntPtr p7);
internal delegate int _JniMarshal_PPIIIILIL_I (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, int p3, IntPtr p4, int p5, IntPtr p6);
internal delegate int _JniMarshal_PPIIIILLIL_I (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, int p3, IntPtr p4, IntPtr p5, int p6, IntPtr p7);
internal delegate int _JniMarshal_PPIIILILIL_I (IntPtr jnienv, IntPtr klass, int p0, int p1, int p2, IntPtr p3, int p4, IntPtr p5, int p6, IntPtr p7);
internal delegate int _JniMarshal_PPIILILIL_I (IntPtr jnienv, IntPtr klass, int p0, int p1, IntPtr p2, int p3, IntPtr p4, int p5, IntPtr p6);
internal delegate int _JniMarshal_PPIILLIL_I (IntPtr jnienv, IntPtr klass, int p0, int p1, IntPtr p2, IntPtr p3, int p4, IntPtr p5);
internal delegate int _JniMarshal_PPILBLIL_I (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, sbyte p2, IntPtr p3, int p4, IntPtr p5);
internal delegate int _JniMarshal_PPILIBBLIL_I (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, int p2, sbyte p3, sbyte p4, IntPtr p5, int p6, IntPtr p7);
internal delegate int _JniMarshal_PPILILIL_I (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, int p2, IntPtr p3, int p4, IntPtr p5);
/// <summary>
/// The six trailing L letters are the six IntPtr parameters p3 to p8, each carrying a reference
/// rather than a value.
/// </summary>
internal delegate int _JniMarshal_PPILILLLLLL_I (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, int p2, IntPtr p3, IntPtr p4, IntPtr p5, IntPtr p6, IntPtr p7, IntPtr p8);
internal delegate int _JniMarshal_PPILLIL_I (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2, int p3, IntPtr p4);
internal delegate int _JniMarshal_PPILLI_I (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2, int p3);
internal delegate int _JniMarshal_PPILLLIL_I (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2, IntPtr p3, int p4, IntPtr p5);
internal delegate int _JniMarshal_PPILLLLIL_I (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4, int p5, IntPtr p6);
internal delegate int _JniMarshal_PPILLLLLIL_I (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4, IntPtr p5, int p6, IntPtr p7);
/// <summary>
/// In this group of delegates, each added L before the final IL inserts one more IntPtr, so the
/// parameter count grows by one per letter.
/// </summary>
internal delegate int _JniMarshal_PPILLLLLLIL_I (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4, IntPtr p5, IntPtr p6, int p7, IntPtr p8);
internal delegate int _JniMarshal_PPILLLLLLLIL_I (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4, IntPtr p5, IntPtr p6, IntPtr p7, int p8, IntPtr p9);
internal delegate int _JniMarshal_PPILLLLLLLLIL_I (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4, IntPtr p5, IntPtr p6, IntPtr p7, IntPtr p8, int p9, IntPtr p10);
internal delegate int _JniMarshal_PPILLLLLLLLLIL_I (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4, IntPtr p5, IntPtr p6, IntPtr p7, IntPtr p8, IntPtr p9, int p10, IntPtr p11);
internal delegate int _JniMarshal_PPILLLLLLLLLLIL_I (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, IntPtr p2, IntPtr p3, IntPtr p4, IntPtr p5, IntPtr p6, IntPtr p7, IntPtr p8, IntPtr p9, IntPtr p10, int p11, IntPtr p12);
/// <summary>
/// The L after the last underscore makes this delegate return an IntPtr instead of an int.
/// </summary>
internal delegate IntPtr _JniMarshal_PPLILII_L (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, IntPtr p2, int p3, int p4);
internal delegate int _JniMarshal_PPLILLIL_I (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, IntPtr p2, IntPtr p3, int p4, IntPtr p5);
/// <summary>
/// Used by LZOCompress: p0, p2, p3 and p4 carry the byte[], byte[], int[] and byte[] references,
/// and p1 the int.
/// </summary>
internal delegate int _JniMarshal_PPLILLL_I (IntPtr jnienv, IntPtr klass, IntPtr p0, int p1, IntPtr p2, IntPtr p3, IntPtr p4);
/// <summary>
/// Nothing follows the two pointers, so the callback takes no Java arguments and returns bool.
/// </summary>
internal delegate bool _JniMarshal_PP_Z (IntPtr jnienv, IntPtr klass);
/// <summary>
/// IILIL is int, int, IntPtr, int, IntPtr, for p0 to p4.
/// </summary>
internal delegate int _JniMarshal_PPIILIL_I (IntPtr jnienv, IntPtr klass, int p0, int p1, IntPtr p2, int p3, IntPtr p4);
internal delegate int _JniMarshal_PPILIL_I (IntPtr jnienv, IntPtr klass, int p0, IntPtr p1, int p2, IntPtr p3);
/// <summary>
/// One reference in and one reference out, both carried as IntPtr.
/// </summary>
internal delegate IntPtr _JniMarshal_PPL_L (IntPtr jnienv, IntPtr klass, IntPtr p0);
/// <summary>
/// V after the underscore means no return value; the single Z parameter arrives as a bool.
/// </summary>
internal delegate void _JniMarshal_PPZ_V (IntPtr jnienv, IntPtr klass, bool p0);

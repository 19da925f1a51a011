/*
 * Orders sizes by pixel area for both the Java and the .NET sorting APIs. Each overload multiplies
 * in long and returns only the sign, so 1920x1080 (2,073,600) against 1280x720 (921,600) yields 1,
 * and equal areas yield 0.
 */
using Android.Runtime;
using System;
using System.Collections.Generic;
using Android.Util;
using Java.Lang;
using Java.Util;

namespace NorsaRa.Cameras
{
    public class CompareSizesByArea : Java.Lang.Object,
                                      IComparator,
                                      IComparer<Size>
    {

        public int Compare(Java.Lang.Object lhs, Java.Lang.Object rhs)
        {
            var lhsSize = (Size)lhs;
            var rhsSize = (Size)rhs;
#pragma warning disable CA1062 // Validate arguments of public methods
            // Widening to long before multiplying keeps large dimensions from overflowing int.
            return Long.Signum((long)lhsSize.Width * lhsSize.Height - (long)rhsSize.Width * rhsSize.Height);
#pragma warning restore CA1062 // Validate arguments of public methods
        }

        public int Compare(Size x, Size y)
        {
            return System.Math.Sign((long)x.Width * x.Height - (long)y.Width * y.Height);
        }
    }
}

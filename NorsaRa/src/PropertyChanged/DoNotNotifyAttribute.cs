/*
 * An empty sealed attribute that serves only as a marker.
 */
using System;

namespace PropertyChanged
{
    sealed class DoNotNotifyAttribute : Attribute
    {
    }
}

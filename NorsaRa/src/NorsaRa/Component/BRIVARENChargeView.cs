/*
 * A class with only a parameterless constructor and no state or behaviour.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace NorsaRa.Component
{
    public class BRIVARENChargeView
    {
        public BRIVARENChargeView()
        {
        }
    }
}

/*
 * Dp versions of the margin and padding setters, each converting every side with DpToPx before
 * calling the pixel-based Android API.
 */
using Android.Views;

namespace LordeLor
{
    /// <summary>
    /// View拡張クラス
    /// </summary>
    public static class ViewExtensions
    {
        /// <summary>
        /// 親要素でのマージンをdpで指定してセット
        /// </summary>
        public static void SetMarginsDp(this View instance, int left, int top, int right, int bottom)
        {
            // Builds a new MarginLayoutParams from the current layout params, sets the converted
            // margins and assigns it back, so the change applies on the next layout.
            var parameter = new ViewGroup.MarginLayoutParams(instance.LayoutParameters);
            parameter.SetMargins(left.DpToPx(), top.DpToPx(), right.DpToPx(), bottom.DpToPx());
            instance.LayoutParameters = parameter;
        }

        /// <summary>
        /// PaddingをdpでpaddingをセットするSetPaddingのdp版
        /// </summary>
        public static void SetPaddingDp(this View instance, int left, int top, int right, int bottom)
        {
            instance.SetPadding(left.DpToPx(), top.DpToPx(), right.DpToPx(), bottom.DpToPx());
        }
    }
}

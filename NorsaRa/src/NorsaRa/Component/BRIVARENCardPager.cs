/*
 * Makes a ViewPager as tall as its tallest child. Each child is measured at the pager's width with
 * no height limit, and the largest result is passed on as an exact height.
 */
using AndroidX.ViewPager.Widget;
using Android.Content;
using Android.Views;
using Android.Util;

namespace NorsaRa.Component
{
    // 高さ可変のビュー
    public class BRIVARENCardPager : ViewPager
    {
        public BRIVARENCardPager(Context context) : base(context)
        {
        }

        public BRIVARENCardPager(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            var maxChildHeightPx = 0;
            for (int i = 0; i < ChildCount; i++)
            {
                var childView = GetChildAt(i);
                // Measuring with an unspecified height lets each child report its full natural
                // height instead of being clipped to the pager's current height.
                childView.Measure(widthMeasureSpec, MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
                var childHeightPx = childView.MeasuredHeight;
                if (childHeightPx > maxChildHeightPx)
                {
                    maxChildHeightPx = childHeightPx;
                }
            }

            // If there are no children, the height stays 0 and the pager is measured at exactly 0
            // pixels.
            heightMeasureSpec = MeasureSpec.MakeMeasureSpec(maxChildHeightPx, MeasureSpecMode.Exactly);

            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }
    }
}

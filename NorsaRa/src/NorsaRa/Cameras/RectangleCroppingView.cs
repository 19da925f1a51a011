/*
 * Overlay view that tints its area with translucent black and clears a rounded rectangle out of
 * it. On attach it sets its own height from the screen width. Drawing switches to a software layer
 * so that the Clear transfer mode erases to transparency.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace NorsaRa.Cameras
{
    public class RectangleCroppingView : View
    {
        Paint backgroundPaint = new Paint();
        Paint rectPaint = new Paint();

        // 可視化ウィンドウサイズをスクリーン幅のn%で設定する。
        private float windowHeightRateAgaintScreenWidth = 0.55f;

        public RectangleCroppingView(Context context) : base(context)
        {
        }

        public RectangleCroppingView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public RectangleCroppingView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
        }

        public RectangleCroppingView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
        }

        protected override void OnAttachedToWindow()
        {
            base.OnAttachedToWindow();
            var screenWidth = this.Resources.DisplayMetrics.WidthPixels;
            // Height is 55% of the screen width in pixels, so 1080 gives 594. LayoutParameters
            // must already be set by the parent at attach time.
            this.LayoutParameters.Height = (int)(screenWidth * windowHeightRateAgaintScreenWidth);
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);
            // 透過させるため、レイヤーの種類を切り替え
            SetLayerType(LayerType.Software, null);
            // 背景色を描画
            backgroundPaint.Color = new Color(Android.Graphics.Color.ParseColor("#4D000000"));
            canvas.DrawRect(0f, 0f, (float)canvas.Width, (float)canvas.Height, backgroundPaint);
            // The cleared round rect spans the view's full bounds, so only the corner areas
            // outside its curves keep the tint.
            rectPaint.SetXfermode(new PorterDuffXfermode(PorterDuff.Mode.Clear));
            int round = ConvertDpToPx(10, this.Context);
            canvas.DrawRoundRect(0f, 0f, Right - Left, Bottom - Top, round, round, rectPaint);
        }

        /// <summary>
        /// dpからpxに変換する
        /// </summary>
        /// <param name="dp"></param>
        /// <param name="context"></param>
        /// <returns></returns>
        private int ConvertDpToPx(int dp, Context context)
        {
            float density = context.Resources.DisplayMetrics.Density;
            // Adding 0.5 before truncating rounds to the nearest pixel; for example, 10dp at
            // density 2.625 is 26.25 + 0.5, which truncates to 26.
            return (int)((dp * density) + 0.5f);
        }
    }
}

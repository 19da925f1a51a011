/*
 * Paints an opaque light background over the whole view and then clears a rectangle in it.
 * CameraUtil computes that rectangle from the current canvas size, so whatever lies beneath the
 * view shows only through it.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace NorsaRa.Cameras.StudentPassCamera
{
    /// <summary>
    /// 証明写真撮影の切り抜き部分のView
    /// </summary>
    public class StudentPassCameraCroppingView : RectangleCroppingView
    {
        /// <summary>
        /// Both paints are kept as fields and reconfigured on each draw.
        /// </summary>
        private Paint backgroundPaint = new Paint();
        private Paint rectPaint = new Paint();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="context"></param>
        public StudentPassCameraCroppingView(Context context) : base(context)
        { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="context"></param>
        /// <param name="attrs"></param>
        public StudentPassCameraCroppingView(Context context, IAttributeSet attrs) : base(context, attrs)
        { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="context"></param>
        /// <param name="attrs"></param>
        /// <param name="defStyleAttr"></param>
        public StudentPassCameraCroppingView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="context"></param>
        /// <param name="attrs"></param>
        /// <param name="defStyleAttr"></param>
        /// <param name="defStyleRes"></param>
        public StudentPassCameraCroppingView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        { }

        /// <summary>
        /// On描画
        /// </summary>
        /// <param name="canvas"></param>
        protected override void OnDraw(Canvas canvas)
        {
            // Clear-mode drawing relies on this software layer, so that the rectangle is erased to
            // transparent inside this view's own layer.
            SetLayerType(LayerType.Software, null);

            backgroundPaint.Color = new Color(Android.Graphics.Color.ParseColor("#F7F7F7"));
            canvas.DrawRect(0, 0, canvas.Width, canvas.Height, backgroundPaint);

            // The rectangle is recomputed on every draw, so it follows changes in the canvas size.
            var drawRect = CameraUtil.GetStudentPassCameraCroppingSize(canvas.Width, canvas.Height);
            rectPaint.SetXfermode(new PorterDuffXfermode(PorterDuff.Mode.Clear));
            int radius = ConvertDpToPx(10, Context);
            // Clear mode ignores the paint color and erases the pixels under the shape. With zero
            // corner radii the shape is a plain rectangle.
            canvas.DrawRoundRect((float)drawRect.Left, (float)drawRect.Top, (float)drawRect.Right, (float)drawRect.Bottom, 0, 0, rectPaint);
        }

        /// <summary>
        /// int型のdpをpxに変換
        /// </summary>
        /// <param name="dp">dp値</param>
        /// <param name="context">Context</param>
        /// <returns></returns>
        private int ConvertDpToPx(int dp, Context context)
        {
            // Rounds to the nearest pixel: 10 dp at density 2.75 gives 27.5 + 0.5 = 28.
            float scale = context.Resources.DisplayMetrics.Density;
            return (int)(dp * scale + 0.5f);
        }
    }
}

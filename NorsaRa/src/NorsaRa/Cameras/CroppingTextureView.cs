/*
 * A TextureView subclass whose three constructors all funnel into one Initialize hook, so setup
 * placed there applies whether the view is built in code or inflated from XML.
 */
namespace NorsaRa.Cameras
{
    using Android.Content;
    using Android.Graphics;
    using Android.Util;
    using Android.Views;

    public class CroppingTextureView : TextureView
    {
        private Paint backgroundPaint = new Paint();
        private Paint rectPaint = new Paint();

        public CroppingTextureView(Context context) : base(context)
        {
            Initialize();
        }

        public CroppingTextureView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public CroppingTextureView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        /// <summary>
        /// Measurement is left entirely to TextureView, so the view takes whatever size its layout
        /// assigns.
        /// </summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }

        private void Initialize()
        {
        }
    }
}

/*
 * Compound list row built by inflating a layout into a ConstraintLayout. Construction reads text,
 * text colour and chevron visibility from XML attributes and fills the inflated TextView and
 * caret. The Enabled override later recolours that same TextView between the configured colour and
 * a grey. Every constructor goes through Init, and Enabled depends on Init having inflated the
 * layout first.
 */
using Android.Util;
using Android.App;
using Android.Content.Res;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang;
using AndroidX.ConstraintLayout.Widget;
using Android.Graphics;
using AndroidX.Core.Content;
using _Microsoft.Android.Resource.Designer;

namespace NorsaRa.Component
{
    public class SingleLineListItem : ConstraintLayout
    {
        private string mainText_;
        /// <summary>
        /// Holds a colour resource ID, not a colour value; it is resolved through ContextCompat
        /// each time it is applied.
        /// </summary>
        private int textColor_;
        private bool chevronVisible_;
        /// <summary>
        /// Starts true, so a freshly built row is enabled without any call to the setter.
        /// </summary>
        private bool Enabled_ = true;
        public override bool Enabled
        {
            get
            {
                return Enabled_;
            }
            set
            {
                Enabled_ = value;

                // enable/disable onclick listener
                Clickable = value;

                // The text is re-applied along with the colour; only the colour differs between
                // the two branches.
                if (value)
                {
                    Android.Content.Res.Resources resources = Resources;
                    TextView textViewMain = FindViewById<TextView>(Resource.Id.textViewMain);
                    textViewMain.SetText(mainText_, TextView.BufferType.Normal);
                    textViewMain.SetTextColor(new Color(ContextCompat.GetColor(Context, textColor_)));
                }
                else
                {
                    Android.Content.Res.Resources resources = Resources;
                    int disabled_text_gray = Resource.Color.disabled_text_gray;
                    TextView textViewMain = FindViewById<TextView>(Resource.Id.textViewMain);
                    textViewMain.SetText(mainText_, TextView.BufferType.Normal);
                    textViewMain.SetTextColor(new Color(ContextCompat.GetColor(Context, disabled_text_gray)));
                }
                Invalidate();
            }
        }

        public SingleLineListItem(Context context) : base(context)
        {
            Init(context, null);
        }

        public SingleLineListItem(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context, attrs);
        }

        public SingleLineListItem(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Init(context, attrs);
        }

        private void Init(Context context, IAttributeSet attrs)
        {
            // Attributes come from the IconListItem styleable. With null attrs, as from the
            // context-only constructor, every read falls back to its default: null text, the
            // onPrimary colour and a visible chevron.
            var ta = context.Theme.ObtainStyledAttributes(attrs, ResourceConstant.Styleable.IconListItem, 0, 0);
            try
            {
                mainText_ = ta.GetString(ResourceConstant.Styleable.IconListItem_mainText);
                textColor_ = ta.GetResourceId(ResourceConstant.Styleable.IconListItem_textColor, Resource.Color.md_theme_light_onPrimary);
                chevronVisible_ = ta.GetBoolean(ResourceConstant.Styleable.IconListItem_chevronVisible, true);
            }
            finally
            {
                // Recycling in finally releases the TypedArray even if a read throws.
                ta.Recycle();
            }

            // インフレートしてViewGroupに追加する
            LayoutInflater.From(context).Inflate(Resource.Layout.singlelineitem, this, true);
            Android.Content.Res.Resources resources = Resources;

            TextView textViewMain = FindViewById<TextView>(Resource.Id.textViewMain);
            textViewMain.SetText(mainText_, TextView.BufferType.Normal);
            textViewMain.SetTextColor(new Color(ContextCompat.GetColor(Context, textColor_)));
            ImageView imageViewCaret = FindViewById<ImageView>(Resource.Id.imageViewCaret);
            // Invisible rather than Gone keeps the caret's space, so rows line up whether or not
            // it shows.
            ViewStates state = chevronVisible_ ? ViewStates.Visible : ViewStates.Invisible;
            imageViewCaret.Visibility = state;
        }
    }
}

/*
 * A ConstraintLayout list row with a main text, a sub text and a chevron, set up from the
 * IconListItem styled attributes. Init reads the attributes, inflates the row, and applies text,
 * color and chevron visibility. The MainText and SubText setters write straight into the child
 * TextViews. Setting Enabled switches both texts between the disabled color and the enabled
 * colors, and makes the row clickable only when enabled.
 */
using AndroidX.ConstraintLayout.Widget;
using Android.Content;
using Android.Content.Res;
using Android.Util;
using System.Text;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace NorsaRa.Component
{
    // 定期券の申込、更新で使うリストタップ
    public class SeasonPassMenuItem : ConstraintLayout
    {
        private string mainText_;
        private string subText_;
        /// <summary>
        /// This holds a color resource id, not a color value, and it is resolved through
        /// ContextCompat each time it is applied.
        /// </summary>
        private int textColor_;
        /// <summary>
        /// Read only in Init, so changing it later has no effect on the chevron.
        /// </summary>
        private bool chevronVisible_;
        private bool Enabled_ = true;

        public string MainText
        {
            get { return mainText_; }
            set
            {
                mainText_ = value;
                // The child is looked up on every set. This works because each constructor
                // inflates the layout in Init before any property can be assigned.
                FindViewById<TextView>(Resource.Id.item_main_text).SetText(mainText_, TextView.BufferType.Normal);
                Invalidate();
            }
        }


        public string SubText
        {
            get { return subText_; }
            set
            {
                subText_ = value;
                FindViewById<TextView>(Resource.Id.item_sub_text).SetText(subText_, TextView.BufferType.Normal);
                Invalidate();
            }
        }

        /// <summary>
        /// Enabled_ is a separate field that starts true, as the base view does; the getter
        /// reports only this field.
        /// </summary>
        public override bool Enabled
        {
            get { return Enabled_; }
            set
            {
                Enabled_ = value;
                // Clickable follows the value, so a disabled row stops taking clicks.
                Clickable = value;
                if (value == true)
                {
                    var mainTextView = FindViewById<TextView>(Resource.Id.item_main_text);
                    mainTextView.SetText(mainText_, TextView.BufferType.Normal);
                    mainTextView.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, textColor_)));
                    var subTextView = FindViewById<TextView>(Resource.Id.item_sub_text);
                    // Enabled sub text uses text_primary, which Init never applies. Until Enabled
                    // is first set, the sub text keeps the color from the layout.
                    subTextView.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, Resource.Color.text_primary)));
                }
                else
                {
                    var textColorResourceID = Resource.Color.text_disabled;
                    var mainTextView = FindViewById<TextView>(Resource.Id.item_main_text);
                    mainTextView.SetText(mainText_, TextView.BufferType.Normal);
                    mainTextView.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, textColorResourceID)));

                    var subTextView = FindViewById<TextView>(Resource.Id.item_sub_text);
                    subTextView.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, textColorResourceID)));
                }

                Invalidate();
            }
        }

        /// <summary>
        /// This constructor inflates the layout with default attribute values.
        /// </summary>
        public SeasonPassMenuItem(Context context) : base(context)
        {
            Init(context, null);
        }

        public SeasonPassMenuItem(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context, attrs);
        }

        public SeasonPassMenuItem(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Init(context, attrs);
        }

        private void Init(Context context, IAttributeSet attrs)
        {
            // With null attrs, as the one-argument constructor passes, every default below
            // applies: null texts, the text_dark color and a visible chevron.
            TypedArray arr = context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.IconListItem, 0, 0);
            try
            {
                mainText_ = arr.GetString(Resource.Styleable.IconListItem_mainText);
                subText_ = arr.GetString(Resource.Styleable.IconListItem_subText);
                textColor_ = arr.GetResourceId(Resource.Styleable.IconListItem_mainTextColor, Resource.Color.text_dark);
                chevronVisible_ = arr.GetBoolean(Resource.Styleable.IconListItem_chevronVisible, true);
            }
            finally
            {
                // Recycling in finally gives the array back even if one of the reads throws.
                arr.Recycle();
            }

            // The attributes are read before inflating, so their values can be applied to the
            // children right away.
            LayoutInflater.From(context).Inflate(Resource.Layout.season_pass_menu_item, this, true);

            var mainTextView = FindViewById<TextView>(Resource.Id.item_main_text);
            mainTextView.SetText(mainText_, TextView.BufferType.Normal);
            mainTextView.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, textColor_)));

            var subTextView = FindViewById<TextView>(Resource.Id.item_sub_text);
            subTextView.SetText(subText_, TextView.BufferType.Normal);

            var chevronImageView = FindViewById<ImageView>(Resource.Id.chevron_imageView);
            // A false value makes the chevron Invisible rather than Gone, so its space in the
            // layout is kept.
            var visibility = chevronVisible_ == true ? ViewStates.Visible : ViewStates.Invisible;
            chevronImageView.Visibility = visibility;
        }
    }
}

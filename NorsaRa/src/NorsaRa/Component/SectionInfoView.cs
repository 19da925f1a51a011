/*
 * Displays a list row with a main text and five sub text lines. The initial texts and colour
 * resource IDs come from the IconListItem styled attributes, or from empty defaults when the
 * context-only constructor is used. Both Init overloads inflate the same layout, write the main
 * text and the first two sub lines, hide those two when empty and hide lines three to five
 * outright. The text properties then update their stored field and TextView, with the sub line
 * setters going through SetSubText_ so each line's visibility stays tied to whether its text is
 * empty. Enabled switches the main text and first two sub lines between the stored colour resource
 * IDs and the disabled colour.
 */
using AndroidX.ConstraintLayout.Widget;
using Android.Content;
using Android.Content.Res;
using Android.Util;
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace NorsaRa.Component
{
    /// <summary>
    /// Row with a main text and up to five sub lines; each sub line is hidden whenever its text is
    /// null or empty.
    /// </summary>
    public class SectionInfoView : ConstraintLayout
    {
        /// <summary>
        /// These fields hold what each setter or Init last wrote; Enabled rewrites the main text
        /// and first two sub lines from them rather than from the views.
        /// </summary>
        private string mainText_;
        private string subText_;
        private string subText2_;
        private string subText3_;
        private string subText4_;
        private string subText5_;
        /// <summary>
        /// Kept apart from the base view's enabled state; only the Enabled property here reads or
        /// writes it.
        /// </summary>
        private bool Enabled_;
        /// <summary>
        /// Both colour fields hold colour resource IDs, not ARGB values; every use resolves them
        /// through ContextCompat.GetColor against the current Context.
        /// </summary>
        private int mainTextColor_;
        private int subTextColor_;

        public string MainText
        {
            get { return mainText_; }
            // Reapplies mainTextColor_ whatever Enabled_ holds, so main text set on a disabled row
            // shows in the configured colour until Enabled is set again. Unlike the sub lines, an
            // empty main text does not hide its view.
            set
            {
                mainText_ = value;
                var resources = Resources;
                var textView = FindViewById<TextView>(Resource.Id.item_main_text);
                textView.SetText(mainText_, TextView.BufferType.Normal);
                textView.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, mainTextColor_)));
                Invalidate();
            }
        }


        /// <summary>
        /// Sets the text twice; SetSubText_ repeats the SetText and also updates colour and
        /// visibility.
        /// </summary>
        public string SubText
        {
            get { return subText_; }
            set
            {
                subText_ = value;
                var resources = Resources;
                var textView = FindViewById<TextView>(Resource.Id.item_sub_text);
                textView.SetText(subText_, TextView.BufferType.Normal);
                // Through SetSubText_, this line also becomes Gone for null or empty text and
                // Visible otherwise.
                SetSubText_(ref textView, subText_);
            }
        }

        /// <summary>
        /// Example: SubText2 = "" hides the second line, and a later SubText2 = "A" shows it again
        /// in the subTextColor_ colour.
        /// </summary>
        public string SubText2
        {
            get { return subText2_; }
            set
            {
                subText2_ = value;
                var textView2 = FindViewById<TextView>(Resource.Id.item_sub_text2);
                SetSubText_(ref textView2, subText2_);
            }
        }

        public string SubText3
        {
            get { return subText3_; }
            set
            {
                subText3_ = value;
                var textView3 = FindViewById<TextView>(Resource.Id.item_sub_text3);
                SetSubText_(ref textView3, subText3_);
            }
        }

        public string SubText4
        {
            get { return subText4_; }
            set
            {
                subText4_ = value;
                var textView4 = FindViewById<TextView>(Resource.Id.item_sub_text4);
                SetSubText_(ref textView4, subText4_);
            }
        }

        public string SubText5
        {
            get { return subText5_; }
            set
            {
                subText5_ = value;
                var textView5 = FindViewById<TextView>(Resource.Id.item_sub_text5);
                SetSubText_(ref textView5, subText5_);
            }
        }

        /// <summary>
        /// Setting true applies the configured colours and false the disabled colour, and
        /// SubText3 to SubText5 are left untouched.
        /// </summary>
        public override bool Enabled
        {
            get { return Enabled_; }
            set
            {
                // Clickable follows the flag, so a disabled row no longer reacts to taps on
                // itself.
                Enabled_ = value;
                Clickable = value;
                var resources = Resources;
                // With value false both IDs become text_disabled; with true they return to the IDs
                // read in Init, which are text_primary when the layout sets none.
                var textColorResourceID = value ? mainTextColor_ : Resource.Color.text_disabled;
                var subTextColorResourceID = value ? subTextColor_ : Resource.Color.text_disabled;
                var mainTextView = FindViewById<TextView>(Resource.Id.item_main_text);
                // Texts are rewritten from the stored fields but visibility is left as it is, so a
                // line hidden for empty text stays hidden after toggling.
                mainTextView.SetText(mainText_, TextView.BufferType.Normal);
                mainTextView.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, textColorResourceID)));

                var subTextView = FindViewById<TextView>(Resource.Id.item_sub_text);
                subTextView.SetText(subText_, TextView.BufferType.Normal);
                subTextView.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, subTextColorResourceID)));
                var subTextView2 = FindViewById<TextView>(Resource.Id.item_sub_text2);
                subTextView2.SetText(subText2_, TextView.BufferType.Normal);
                subTextView2.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, subTextColorResourceID)));
                Invalidate();
            }
        }

        /// <summary>
        /// Unlike the other classes, this constructor does inflate, through the context-only Init
        /// with empty texts and the primary colours.
        /// </summary>
        public SectionInfoView(Context context) : base(context)
        {
            Init(context);
        }

        public SectionInfoView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context, attrs);
        }

        public SectionInfoView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Init(context, attrs);
        }

        /// <summary>
        /// Only the main text, the first two sub texts and the colours come from attributes; lines
        /// 3 to 5 start hidden until their setter is used.
        /// </summary>
        private void Init(Context context, IAttributeSet attrs)
        {
            // The TypedArray is recycled in the finally block even if a read throws, since it must
            // not be used after Recycle.
            TypedArray arr = context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.IconListItem, 0, 0);
            try
            {
                // Enabled_ starts true even though the base Enabled is not set here.
                Enabled_ = true;
                // GetString gives null for an attribute the layout omits, and a null sub text then
                // hides its line further down.
                mainText_ = arr.GetString(Resource.Styleable.IconListItem_mainText);
                mainTextColor_ = arr.GetResourceId(Resource.Styleable.IconListItem_mainTextColor, Resource.Color.text_primary);
                subText_ = arr.GetString(Resource.Styleable.IconListItem_subText);
                subText2_ = arr.GetString(Resource.Styleable.IconListItem_subText2);
                subTextColor_ = arr.GetResourceId(Resource.Styleable.IconListItem_subTextColor, Resource.Color.text_primary);
            }
            finally
            {
                arr.Recycle();
            }

            // Attributes are read before inflating here, while the context-only Init inflates
            // first; both orders work because no child view is touched until after inflation.
            LayoutInflater.From(context).Inflate(Resource.Layout.brivaren_sectioninfo_list_item, this, true);
            var resources = Resources;
            var mainTextView = FindViewById<TextView>(Resource.Id.item_main_text);
            mainTextView.SetText(mainText_, TextView.BufferType.Normal);
            mainTextView.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, mainTextColor_)));

            var subTextView = FindViewById<TextView>(Resource.Id.item_sub_text);
            subTextView.SetText(subText_, TextView.BufferType.Normal);
            subTextView.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, subTextColor_)));

            var subTextView2 = FindViewById<TextView>(Resource.Id.item_sub_text2);
            subTextView2.SetText(subText2_, TextView.BufferType.Normal);
            subTextView2.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, subTextColor_)));
            // Only the first two lines get this check, as they are the only ones filled from
            // attributes.
            if (String.IsNullOrEmpty(subText_))
            {
                subTextView.Visibility = ViewStates.Gone;
            }
            if (String.IsNullOrEmpty(subText2_))
            {
                subTextView2.Visibility = ViewStates.Gone;
            }


            // Lines three to five are looked up here only to hide them; their setters look each
            // view up again on every call.
            var subTextView3 = FindViewById<TextView>(Resource.Id.item_sub_text3);
            subTextView3.Visibility = ViewStates.Gone;
            var subTextView4 = FindViewById<TextView>(Resource.Id.item_sub_text4);
            subTextView4.Visibility = ViewStates.Gone;
            var subTextView5 = FindViewById<TextView>(Resource.Id.item_sub_text5);
            subTextView5.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// Fields are assigned after inflation here, and the empty strings make the checks below
        /// hide the first two sub lines too, so a new row shows only the main text.
        /// </summary>
        private void Init(Context context)
        {
            LayoutInflater.From(context).Inflate(Resource.Layout.brivaren_sectioninfo_list_item, this, true);
            var resources = Resources;
            Enabled_ = true;
            mainText_ = "";
            subText_ = "";
            subText2_ = "";
            mainTextColor_ = Resource.Color.text_primary;
            subTextColor_ = Resource.Color.text_primary;
            var mainTextView = FindViewById<TextView>(Resource.Id.item_main_text);
            mainTextView.SetText(mainText_, TextView.BufferType.Normal);
            mainTextView.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, mainTextColor_)));

            var subTextView = FindViewById<TextView>(Resource.Id.item_sub_text);
            subTextView.SetText(subText_, TextView.BufferType.Normal);
            subTextView.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, subTextColor_)));

            var subTextView2 = FindViewById<TextView>(Resource.Id.item_sub_text2);
            subTextView2.SetText(subText2_, TextView.BufferType.Normal);
            subTextView2.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, subTextColor_)));
            if (String.IsNullOrEmpty(subText_))
            {
                subTextView.Visibility = ViewStates.Gone;
            }
            if (String.IsNullOrEmpty(subText2_))
            {
                subTextView2.Visibility = ViewStates.Gone;
            }


            var subTextView3 = FindViewById<TextView>(Resource.Id.item_sub_text3);
            subTextView3.Visibility = ViewStates.Gone;
            var subTextView4 = FindViewById<TextView>(Resource.Id.item_sub_text4);
            subTextView4.Visibility = ViewStates.Gone;
            var subTextView5 = FindViewById<TextView>(Resource.Id.item_sub_text5);
            subTextView5.Visibility = ViewStates.Gone;
        }

        /// <summary>
        /// The ref is not needed, since the reference is never reassigned. Visibility follows the
        /// text on every set, so an empty string hides a line that was visible.
        /// </summary>
        private void SetSubText_(ref TextView subTextView, string subTextStr)
        {
            subTextView.SetText(subTextStr, TextView.BufferType.Normal);
            // Uses subTextColor_ even while Enabled_ is false, so a sub line set on a disabled row
            // appears in the enabled colour rather than text_disabled.
            subTextView.SetTextColor(new Android.Graphics.Color(AndroidX.Core.Content.ContextCompat.GetColor(Context, subTextColor_)));
            // Decides visibility from the string passed in, which the setters always pass as the
            // field they just stored.
            if (string.IsNullOrEmpty(subTextStr))
            {
                subTextView.Visibility = ViewStates.Gone;
            }
            else
            {
                subTextView.Visibility = ViewStates.Visible;
            }

            // Requests a redraw after the text, colour and visibility changes so the row repaints
            // with them.
            Invalidate();
        }
    }
}

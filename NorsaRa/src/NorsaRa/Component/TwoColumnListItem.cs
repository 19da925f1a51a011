/*
 * Two-line list row that inflates the twocolumnitem layout into itself and keeps main and sub
 * text, plus their colour resource IDs, in fields. The MainText, SubText and Enabled setters push
 * those fields into the two TextViews, swapping in a shared grey while the row is disabled.
 * Constructors given an attribute set parse the IconListItem styleable, while the context-only one
 * uses an overload that skips parsing and starts blank. Every setter looks views up by ID, so the
 * layout must be inflated before any of them runs; both Init overloads do this.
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
    public class TwoColumnListItem : ConstraintLayout
    {
        /// <summary>
        /// The cached text lets Enabled repaint both lines without reading them back from the
        /// views.
        /// </summary>
        private string mainText_;
        private string subText_;
        public string MainText
        {
            get
            {
                return mainText_;
            }
            // The text colour follows Enabled at the moment of the call; a later Enabled change
            // re-applies it from the stored fields.
            set
            {
                mainText_ = value;
                Android.Content.Res.Resources resources = Resources;
                TextView textViewMain = FindViewById<TextView>(Resource.Id.textViewMain);
                textViewMain.SetText(mainText_, TextView.BufferType.Normal);
                var color = ContextCompat.GetColor(Context, mainTextColor_);
                textViewMain.SetTextColor(new Color(color));
                if (Enabled)
                {
                    color = ContextCompat.GetColor(Context, mainTextColor_);
                    textViewMain.SetTextColor(new Color(color));
                }
                else
                {
                    // The grey is looked up by resource ID on each write rather than cached.
                    int disabled_text_gray = Resource.Color.disabled_text_gray;
                    color = ContextCompat.GetColor(Context, disabled_text_gray);
                    textViewMain.SetTextColor(new Color(color));
                }
                Invalidate();
            }
        }
        public string SubText
        {
            get
            {
                return subText_;
            }
            // Only the sub TextView is touched; its colour is subTextColor_ when enabled and the
            // disabled grey otherwise.
            set
            {
                subText_ = value;
                Android.Content.Res.Resources resources = Resources;
                TextView textViewSub = FindViewById<TextView>(Resource.Id.textViewSub);
                textViewSub.SetText(subText_, TextView.BufferType.Normal);
                if (Enabled)
                {
                    var color = ContextCompat.GetColor(Context, subTextColor_);
                    textViewSub.SetTextColor(new Color(color));
                }
                else
                {
                    int disabled_text_gray = Resource.Color.disabled_text_gray;
                    var color = ContextCompat.GetColor(Context, disabled_text_gray);
                    textViewSub.SetTextColor(new Color(color));
                }
                Invalidate();
            }
        }

        /// <summary>
        /// Left false by default and set true by both Init overloads, so each row starts enabled.
        /// </summary>
        private bool Enabled_;
        /// <summary>
        /// Colour resource IDs, resolved to actual colours by ContextCompat.GetColor on every
        /// write.
        /// </summary>
        private int mainTextColor_;
        private int subTextColor_;

        /// <summary>
        /// The getter returns only this flag, not the base View state. The setter ties clickability
        /// to the flag and invalidates so the new colours are drawn.
        /// </summary>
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

                // Enabled restores each line's own colour, and disabled paints both lines with the
                // disabled grey; both branches re-set the stored text.
                if (value)
                {
                    Android.Content.Res.Resources resources = Resources;
                    int disabled_text_gray = Resource.Color.disabled_text_gray;
                    TextView textViewMain = FindViewById<TextView>(Resource.Id.textViewMain);
                    textViewMain.SetText(mainText_, TextView.BufferType.Normal);
                    var color = ContextCompat.GetColor(Context, disabled_text_gray);
                    textViewMain.SetTextColor(new Color(ContextCompat.GetColor(Context, mainTextColor_)));
                    TextView textViewSub = FindViewById<TextView>(Resource.Id.textViewSub);
                    textViewSub.SetText(subText_, TextView.BufferType.Normal);
                    textViewSub.SetTextColor(new Color(ContextCompat.GetColor(Context, subTextColor_)));
                }
                else
                {
                    Android.Content.Res.Resources resources = Resources;
                    int disabled_text_gray = Resource.Color.disabled_text_gray;
                    TextView textViewMain = FindViewById<TextView>(Resource.Id.textViewMain);
                    textViewMain.SetText(mainText_, TextView.BufferType.Normal);
                    textViewMain.SetTextColor(new Color(ContextCompat.GetColor(Context, disabled_text_gray)));
                    TextView textViewSub = FindViewById<TextView>(Resource.Id.textViewSub);
                    textViewSub.SetText(subText_, TextView.BufferType.Normal);
                    textViewSub.SetTextColor(new Color(ContextCompat.GetColor(Context, disabled_text_gray)));
                }
                Invalidate();
            }
        }

        /// <summary>
        /// Without attributes there is nothing to parse, so the simpler Init assigns blank text and
        /// onPrimary colours.
        /// </summary>
        public TwoColumnListItem(Context context) : base(context)
        {
            Init(context);
        }

        public TwoColumnListItem(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context, attrs);
        }

        public TwoColumnListItem(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Init(context, attrs);
        }

        /// <summary>
        /// Parses subText and subTextColor alongside mainText and textColor from the IconListItem
        /// styleable. Absent strings read as null and absent colours as onPrimary.
        /// </summary>
        private void Init(Context context, IAttributeSet attrs)
        {
            var ta = context.Theme.ObtainStyledAttributes(attrs, ResourceConstant.Styleable.IconListItem, 0, 0);
            try
            {
                // マテリアルデザインのガイドラインに従い、リストのアイテム数が4以下の時は無効状態を表示しない仕様とする
                Enabled_ = true;

                mainText_ = ta.GetString(ResourceConstant.Styleable.IconListItem_mainText);
                mainTextColor_ = ta.GetResourceId(ResourceConstant.Styleable.IconListItem_textColor, Resource.Color.md_theme_light_onPrimary);
                subText_ = ta.GetString(ResourceConstant.Styleable.IconListItem_subText);
                subTextColor_ = ta.GetResourceId(ResourceConstant.Styleable.IconListItem_subTextColor, Resource.Color.md_theme_light_onPrimary);
            }
            finally
            {
                // Recycled in finally, so the TypedArray is released whatever the reads do.
                ta.Recycle();
            }


            // インフレートしてViewGroupに追加する
            LayoutInflater.From(context).Inflate(Resource.Layout.twocolumnitem, this, true);
            Android.Content.Res.Resources resources = Resources;

            // Applies the parsed values once after inflation; later changes go through the
            // property setters.
            TextView textViewMain = FindViewById<TextView>(Resource.Id.textViewMain);
            textViewMain.SetText(mainText_, TextView.BufferType.Normal);
            textViewMain.SetTextColor(new Color(ContextCompat.GetColor(Context, mainTextColor_)));
            TextView textViewSub = FindViewById<TextView>(Resource.Id.textViewSub);
            textViewSub.SetText(subText_, TextView.BufferType.Normal);
            textViewSub.SetTextColor(new Color(ContextCompat.GetColor(Context, subTextColor_)));
        }

        /// <summary>
        /// Inflation comes first here, then the defaults, and only then are the TextViews filled,
        /// so they show empty text in the onPrimary colour.
        /// </summary>
        private void Init(Context context)
        {
            // インフレートしてViewGroupに追加する
            LayoutInflater.From(context).Inflate(Resource.Layout.twocolumnitem, this, true);
            Android.Content.Res.Resources resources = Resources;
            Enabled_ = true;
            mainText_ = "";
            subText_ = "";
            mainTextColor_ = Resource.Color.md_theme_light_onPrimary;
            subTextColor_ =Resource.Color.md_theme_light_onPrimary;

            TextView textViewMain = FindViewById<TextView>(Resource.Id.textViewMain);
            textViewMain.SetText(mainText_, TextView.BufferType.Normal);
            textViewMain.SetTextColor(new Color(ContextCompat.GetColor(Context, mainTextColor_)));
            TextView textViewSub = FindViewById<TextView>(Resource.Id.textViewSub);
            textViewSub.SetText(subText_, TextView.BufferType.Normal);
            textViewSub.SetTextColor(new Color(ContextCompat.GetColor(Context, subTextColor_)));
        }
    }
}

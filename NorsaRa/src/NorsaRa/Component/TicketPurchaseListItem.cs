/*
 * List row with main and sub text in an inflated layout; its MainText, SubText and Enabled setters
 * rewrite the TextViews directly. Colours are stored as resource IDs and resolved on each write,
 * with a shared grey used whenever the row is disabled. The context-only constructor takes a
 * separate Init that skips attribute parsing and starts with empty strings and onPrimary colours.
 * The other constructors read the IconListItem styleable, including subText and subTextColor. Both
 * Init paths inflate before touching views, and every setter assumes that inflation has happened.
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
    public class TicketPurchaseListItem : ConstraintLayout
    {
        private string mainText_;
        private string subText_;
        /// <summary>
        /// Setting MainText updates the main TextView at once and colours it by the current Enabled
        /// state, so text assigned to a disabled row stays grey.
        /// </summary>
        public string MainText
        {
            get
            {
                return mainText_;
            }
            set
            {
                mainText_ = value;
                Android.Content.Res.Resources resources = Resources;
                TextView textViewMain = FindViewById<TextView>(Resource.Id.textViewMain);
                textViewMain.SetText(mainText_, TextView.BufferType.Normal);
                textViewMain.SetTextColor(new Color(ContextCompat.GetColor(Context, mainTextColor_)));
                if (Enabled)
                {
                    textViewMain.SetTextColor(new Color(ContextCompat.GetColor(Context, mainTextColor_)));
                }
                else
                {
                    int disabled_text_gray = Resource.Color.disabled_text_gray;
                    textViewMain.SetTextColor(new Color(ContextCompat.GetColor(Context, disabled_text_gray)));
                }
                Invalidate();
            }
        }
        /// <summary>
        /// Mirrors MainText for the sub line, choosing subTextColor_ or the disabled grey from the
        /// current state.
        /// </summary>
        public string SubText
        {
            get
            {
                return subText_;
            }
            set
            {
                subText_ = value;
                Android.Content.Res.Resources resources = Resources;
                TextView textViewSub = FindViewById<TextView>(Resource.Id.textViewSub);
                textViewSub.SetText(subText_, TextView.BufferType.Normal);
                if (Enabled)
                {
                    textViewSub.SetTextColor(new Color(ContextCompat.GetColor(Context, subTextColor_)));
                }
                else
                {
                    int disabled_text_gray = Resource.Color.disabled_text_gray;
                    textViewSub.SetTextColor(new Color(ContextCompat.GetColor(Context, disabled_text_gray)));
                }
                Invalidate();
            }
        }

        /// <summary>
        /// The field defaults to false, but both Init overloads set it to true before any view is
        /// shown.
        /// </summary>
        private bool Enabled_;
        /// <summary>
        /// Both colour fields hold resource IDs taken from attributes or from the onPrimary
        /// default, not ARGB values.
        /// </summary>
        private int mainTextColor_;
        private int subTextColor_;

        /// <summary>
        /// Replaces View's enabled state with a local flag: the getter never consults the base
        /// class. The setter toggles clickability and repaints both lines, in their configured
        /// colours when true and in grey when false.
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

                // Text is re-set from the stored fields, so both lines stay in step with the
                // latest MainText and SubText values.
                if (value)
                {
                    Android.Content.Res.Resources resources = Resources;
                    TextView textViewMain = FindViewById<TextView>(Resource.Id.textViewMain);
                    textViewMain.SetText(mainText_, TextView.BufferType.Normal);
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
        /// Code-only construction has no attribute set, so it uses the Init overload that parses
        /// nothing.
        /// </summary>
        public TicketPurchaseListItem(Context context) : base(context)
        {
            Init(context);
        }

        public TicketPurchaseListItem(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init(context, attrs);
        }

        public TicketPurchaseListItem(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Init(context, attrs);
        }

        /// <summary>
        /// Attributes are read and stored before inflation, then applied to the inflated TextViews.
        /// Missing text attributes come back null, and missing colours fall back to onPrimary.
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
                // Releases the TypedArray even when a read throws.
                ta.Recycle();
            }


            // インフレートしてViewGroupに追加する
            LayoutInflater.From(context).Inflate(Resource.Layout.ticketpurchaseitem, this, true);
            Android.Content.Res.Resources resources = Resources;

            // The inflated layout must define textViewMain and textViewSub; FindViewById returns
            // null otherwise and the calls that follow throw.
            TextView textViewMain = FindViewById<TextView>(Resource.Id.textViewMain);
            textViewMain.SetText(mainText_, TextView.BufferType.Normal);
            textViewMain.SetTextColor(new Color(ContextCompat.GetColor(Context, mainTextColor_)));
            TextView textViewSub = FindViewById<TextView>(Resource.Id.textViewSub);
            textViewSub.SetText(subText_, TextView.BufferType.Normal);
            textViewSub.SetTextColor(new Color(ContextCompat.GetColor(Context, subTextColor_)));
        }

        /// <summary>
        /// Defaults are assigned after inflation but before any view is filled, so both TextViews
        /// start empty in the onPrimary colour.
        /// </summary>
        private void Init(Context context)
        {
            // インフレートしてViewGroupに追加する
            LayoutInflater.From(context).Inflate(Resource.Layout.ticketpurchaseitem, this, true);
            Android.Content.Res.Resources resources = Resources;
            Enabled_ = true;
            mainText_ = "";
            subText_ = "";
            mainTextColor_ = Resource.Color.md_theme_light_onPrimary;
            subTextColor_ = Resource.Color.md_theme_light_onPrimary;

            TextView textViewMain = FindViewById<TextView>(Resource.Id.textViewMain);
            textViewMain.SetText(mainText_, TextView.BufferType.Normal);
            textViewMain.SetTextColor(new Color(ContextCompat.GetColor(Context, mainTextColor_)));
            TextView textViewSub = FindViewById<TextView>(Resource.Id.textViewSub);
            textViewSub.SetText(subText_, TextView.BufferType.Normal);
            textViewSub.SetTextColor(new Color(ContextCompat.GetColor(Context, subTextColor_)));
        }
    }
}

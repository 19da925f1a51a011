/*
 * A list row view with a round icon, one line of text, a right chevron and a count badge, built by
 * inflating the IconSingleLineListItem layout into itself. The XML constructors read mainText,
 * icon, mainTextColor and chevronVisible from the IconListItem styleable. The context-only
 * constructor passes null attributes, so every value falls back to its default. The code
 * constructor takes the same values as arguments, where a null icon means no icon and a null
 * colour means surface_black. Every path then writes the values into child views found by id and
 * ends by setting BadgeCount to 0, which hides the badge. Disabling grays both the text and the
 * icon by hand.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using AndroidX.Core.Content;

using ReactiveUI;

namespace NorsaRa.Component
{
	/// <summary>
	/// 円形アイコンと主項目１行表示リストアイテム
	/// </summary>
	public class IconSingleLineListItem : AndroidX.ConstraintLayout.Widget.ConstraintLayout
	{
		#region フィールド

		/// <summary>
		/// 主項目内容
		/// </summary>
		private string mainText_;

		/// <summary>
		/// 主項目リソースID
		/// </summary>
		private int iconId_;

		/// <summary>
		/// 主項目色
		/// </summary>
		private int textColor_;

		/// <summary>
		/// 右矢印表示状態
		/// </summary>
		private bool chevronVisible_;

		/// <summary>
		/// バッジ数
		/// </summary>
		private int BadgeCount_;


		#endregion

		#region プロパティ

		/// <summary>
		/// 主項目内容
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
				Android.Widget.TextView mainTextView = FindViewById<Android.Widget.TextView>(Resource.Id.main_text);
				// Only the text is replaced; its colour stays whatever Init or Enabled last
				// applied.
				mainTextView.SetText(mainText_, Android.Widget.TextView.BufferType.Normal);
				Invalidate();
			}
		}

		/// <summary>
		/// 有効状態
		/// </summary>
		private bool Enabled_ = true;

		/// <summary>
		/// 有効無効切替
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
				// Clickable follows Enabled, and the base View.Enabled is never set, so child
				// views keep their own state and are recoloured below.
				Clickable = value;

				//Enabledを無効にしても子Viewに影響しないから。。‥。
				if (value)
				{
					Android.Widget.TextView mainTextView = FindViewById<Android.Widget.TextView>(Resource.Id.main_text);
					mainTextView.SetText(mainText_, Android.Widget.TextView.BufferType.Normal);
					// textColor_ is a colour resource id and is resolved on each enable, so the
					// colour given at construction comes back.
					mainTextView.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(Context, textColor_)));
					Android.Widget.ImageView icon = FindViewById<Android.Widget.ImageView>(Resource.Id.icon);
					// Removes the gray tint that the disabled branch adds to the icon.
					icon.ClearColorFilter();
				}
				else
				{
					int color_id = Resource.Color.gray2;
					Android.Widget.TextView mainTextView = FindViewById<Android.Widget.TextView>(Resource.Id.main_text);
					mainTextView.SetText(mainText_, Android.Widget.TextView.BufferType.Normal);
					mainTextView.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(Context, color_id)));
					Android.Widget.ImageView icon = FindViewById<Android.Widget.ImageView>(Resource.Id.icon);
					// SrcAtop paints gray only over the icon's drawn pixels, so its shape stays
					// while its colours turn gray.
					icon.SetColorFilter(new Android.Graphics.Color(ContextCompat.GetColor(Context, color_id)), Android.Graphics.PorterDuff.Mode.SrcAtop);
				}

				Invalidate();
			}
		}


		/// <summary>
		/// バッジ数（０以下は非表示）
		/// </summary>
		public int BadgeCount
		{
			get
			{
				return BadgeCount_;
			}
			set
			{
				BadgeCount_ = value;
				Android.Widget.ImageView circle = FindViewById<Android.Widget.ImageView>(Resource.Id.badge_circle);
				Android.Widget.TextView badge = FindViewById<Android.Widget.TextView>(Resource.Id.badge);
				// Zero or a negative count hides both the circle and the number; Invisible keeps
				// their space, and the early return skips Invalidate.
				if (BadgeCount_ <= 0)
				{
					circle.Visibility = ViewStates.Invisible;
					badge.Visibility = ViewStates.Invisible;
					return;
				}
				circle.Visibility = ViewStates.Visible;
				badge.Visibility = ViewStates.Visible;
				// No upper limit is applied, so a count of 120 shows as "120".
				badge.Text = BadgeCount_.ToString();
				Invalidate();
			}
		}


		#endregion

		#region コンストラクタ
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="context">コンテキスト</param>
		public IconSingleLineListItem(Context context) : base(context)	{ Init(context, null); }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="context">コンテキスト</param>
		/// <param name="attrs">属性</param>
		public IconSingleLineListItem(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Init(context, attrs);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="context">コンテキスト</param>
		/// <param name="attrs">属性</param>
		/// <param name="defStyle">スタイル</param>
		public IconSingleLineListItem(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Init(context, attrs);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="context">コンテキスト</param>
		/// <param name="mainTextstr">主項目内容</param>
		/// <param name="iconId">主項目リソースID</param>
		/// <param name="textColor">主項目色</param>
		/// <param name="chevronVisible">右矢印表示</param>
		public IconSingleLineListItem(Context context, string mainTextstr, int? iconId,  int? textColor, bool chevronVisible) : base(context)
		{
			// This path reads no XML attributes; every value comes from the arguments.
			Init(context, mainTextstr, iconId, textColor, chevronVisible);
		}
		#endregion

		#region 初期化処理
		/// <summary>
		/// 初期化処理
		/// </summary>
		/// <param name="context">コンテキスト</param>
		/// <param name="attrs">属性</param>
		private void Init(Context context, IAttributeSet attrs)
		{
			// This uses the same IconListItem styleable as CheckListItem, with defStyleAttr and
			// defStyleRes set to 0.
			var attributes = context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.IconListItem, 0, 0);
			try
			{
				/* XMLへ記載の属性情報を取得 */
				mainText_ = attributes.GetString(Resource.Styleable.IconListItem_mainText);
				// -1 marks no icon, and the icon block below checks for it.
				iconId_ = attributes.GetResourceId(Resource.Styleable.IconListItem_icon, -1);
				textColor_ = attributes.GetResourceId(Resource.Styleable.IconListItem_mainTextColor, Resource.Color.surface_black);
				// The chevron is shown unless the attribute turns it off.
				chevronVisible_ = attributes.GetBoolean(Resource.Styleable.IconListItem_chevronVisible, true);
			}
			finally
			{
				attributes.Recycle();
			}

			// Inflation comes after the attributes are read, and the layout is attached to this
			// view so the FindViewById calls below can find its children.
			LayoutInflater.From(context).Inflate(Resource.Layout.IconSingleLineListItem, this, true);
			Android.Content.Res.Resources res = Resources;

			{
				Android.Widget.TextView mainTextView = FindViewById<Android.Widget.TextView>(Resource.Id.main_text);
				mainTextView.SetText(mainText_, Android.Widget.TextView.BufferType.Normal);
				mainTextView.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(Context, textColor_)));
			}

			{
				Android.Widget.ImageView icon = FindViewById<Android.Widget.ImageView>(Resource.Id.icon);
				if (iconId_ == -1)
				{
					icon.Visibility = ViewStates.Gone;
				}
				else
				{
					// No Visible is set here, so a given icon relies on the layout's own
					// visibility for the icon view.
					icon.SetImageResource(iconId_);
				}
			}

			{
				Android.Widget.ImageView chevron = FindViewById<Android.Widget.ImageView>(Resource.Id.chevron_right);
				// Invisible rather than Gone keeps the chevron's space, so the text position does
				// not depend on it.
				ViewStates chevronState = chevronVisible_ ? ViewStates.Visible : ViewStates.Invisible;
				chevron.Visibility = chevronState;
			}
			// 非表示にしておく
			BadgeCount = 0;
		}

		/// <summary>
		/// 初期化処理
		/// </summary>
		/// <param name="context">コンテキスト</param>
		/// <param name="mainTextstr">主項目内容</param>
		/// <param name="iconId">主項目リソースID</param>
		/// <param name="textColor">主項目色</param>
		/// <param name="chevronVisible">右矢印表示</param>
		private void Init(Context context, string mainTextstr, int? iconId, int? textColor, bool chevronVisible)
		{
			mainText_ = mainTextstr;
			// A null iconId becomes the -1 no-icon value used by the check below.
			iconId_ = iconId ?? -1;
			// A null textColor falls back to the same surface_black resource id used by the
			// attribute path.
			textColor_ = textColor ?? Resource.Color.surface_black;
			chevronVisible_ = chevronVisible;
			// The fields are all set before inflating, and no view is touched until after Inflate,
			// so this order is fine.
			LayoutInflater.From(context).Inflate(Resource.Layout.IconSingleLineListItem, this, true);
			Android.Content.Res.Resources res = Resources;

			{
				Android.Widget.TextView mainTextView = FindViewById<Android.Widget.TextView>(Resource.Id.main_text);
				mainTextView.SetText(mainText_, Android.Widget.TextView.BufferType.Normal);
				mainTextView.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(Context, textColor_)));
			}

			{
				Android.Widget.ImageView icon = FindViewById<Android.Widget.ImageView>(Resource.Id.icon);
				if (iconId_ == -1)
				{
					icon.Visibility = ViewStates.Gone;
				}
				else
				{
					icon.SetImageResource(iconId_);
				}
			}

			{
				Android.Widget.ImageView chevron = FindViewById<Android.Widget.ImageView>(Resource.Id.chevron_right);
				ViewStates chevronState = chevronVisible_ ? ViewStates.Visible : ViewStates.Invisible;
				chevron.Visibility = chevronState;
			}
			// 非表示にしておく
			BadgeCount = 0;

		}
		#endregion
	}
}

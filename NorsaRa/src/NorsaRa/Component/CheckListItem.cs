/*
 * A list row view that inflates the CheckListItem layout into itself and shows one line of text,
 * an optional icon and a check mark. Each property setter stores its value in a backing field and
 * then writes it straight into a child view found by id. Every constructor runs one of the Init
 * overloads, and setters depend on that layout already being inflated. The attribute constructors
 * read mainText, mainTextColor, icon and checked from the IconListItem styleable, while the
 * context-only constructor uses fixed defaults. Enabled is applied by hand: disabling turns the
 * text gray, and enabling restores the stored colour id. Value and ValueObj hold caller data that
 * is never shown.
 */
using System.Text;

using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.Core.Content;

using BRIVAREN.Util;

namespace NorsaRa.Component
{
	/// <summary>
	/// CheckListItem
	/// </summary>
	public class CheckListItem : AndroidX.ConstraintLayout.Widget.ConstraintLayout
	{
		#region フィールド

		/// <summary>
		/// 主項目内容
		/// </summary>
		private string mainText_;

		/// <summary>
		/// 有効
		/// </summary>
		private bool Enabled_;

		/// <summary>
		/// 主項目リソースID
		/// </summary>
		private int IconId_;

		/// <summary>
		/// 選択状態
		/// </summary>
		private bool Checked_;

		/// <summary>
		/// 文字色ID
		/// </summary>
		private int mainTextColor_;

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
				// The stored colour is applied here whatever Enabled_ holds, so after this call
				// the text shows mainTextColor_ even on a disabled item.
				Android.Widget.TextView mainTextView = FindViewById<Android.Widget.TextView>(Resource.Id.main_text);
				mainTextView.SetText(mainText_, Android.Widget.TextView.BufferType.Normal);
				// mainTextColor_ holds a colour resource id, not a colour value;
				// ContextCompat.GetColor resolves it against the current context.
				mainTextView.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(Context, mainTextColor_))); 
				Invalidate();
			}
		}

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
				// Only the backing field and Clickable change; the base View.Enabled is never set,
				// so a disabled item stops taking taps through Clickable alone.
				Enabled_ = value;
				Clickable = value;
				//Enabledを無効にしても子Viewに影響しないから。。‥。
				if (value)
				{
					Android.Widget.TextView mainTextView = FindViewById<Android.Widget.TextView>(Resource.Id.main_text);
					mainTextView.SetText(mainText_, Android.Widget.TextView.BufferType.Normal);
					mainTextView.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(Context, mainTextColor_)));
				}
				else
				{
					// The gray is applied without touching mainTextColor_, so enabling the item
					// again can restore the original colour id.
					int color_id = Resource.Color.gray2;
					Android.Widget.TextView mainTextView = FindViewById<Android.Widget.TextView>(Resource.Id.main_text);
					mainTextView.SetText(mainText_, Android.Widget.TextView.BufferType.Normal);
					mainTextView.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(Context, color_id)));
				}

				Invalidate();
			}
		}

		/// <summary>
		/// 主項目リソースID
		/// </summary>
		public int IconId
		{
			get
			{
				return IconId_;
			}
			set
			{
				IconId_ = value;
				Android.Widget.ImageView icon = FindViewById<Android.Widget.ImageView>(Resource.Id.icon);
				// -1 is the no-icon value; Gone, unlike Invisible, frees the icon's space, and the
				// early return skips Invalidate.
				if (IconId_ == -1)
				{
					icon.Visibility = ViewStates.Gone;
					return;
				}
				icon.SetImageResource(IconId_);
				icon.Visibility = ViewStates.Visible;
			}
		}

		/// <summary>
		/// 隠し値
		/// </summary>
		public int Value { get; set; }

		/// <summary>
		/// 隠し値
		/// </summary>
		public object ValueObj { get; set; }

		/// <summary>
		/// 選択状態
		/// </summary>
		public bool Checked
		{
			get
			{
				return Checked_;
			}
			set
			{
				Checked_ = value;
				Android.Widget.TextView checkedicon = FindViewById<Android.Widget.TextView>(Resource.Id.check_icon);
				if (Checked_)
				{
					checkedicon.Visibility = ViewStates.Visible;
				}
				else
				{
					// Invisible rather than Gone keeps the check mark's space, so the row does not
					// shift when Checked toggles.
					checkedicon.Visibility = ViewStates.Invisible;
				}

				Invalidate();
			}
		}

		#endregion

		#region コンストラクタ


		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="context">コンテキスト</param>
		public CheckListItem(Context context) : base(context)
		{
			Init(context);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="context">コンテキスト</param>
		/// <param name="attrs">属性</param>
		public CheckListItem(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Init(context, attrs);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="context">コンテキスト</param>
		/// <param name="attrs">属性</param>
		/// <param name="defStyle">スタイル</param>
		public CheckListItem(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Init(context, attrs);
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
			// defStyleAttr and defStyleRes are 0, so values come only from the XML attributes and
			// the theme; the finally block recycles the TypedArray even if a read throws.
			var attributes = context.Theme.ObtainStyledAttributes(attrs, Resource.Styleable.IconListItem, 0, 0);
			try
			{
				/* XMLへ記載の属性情報を取得 */
				Enabled_ = true;
				// GetString returns null when mainText is absent, so mainText_ can be null on this
				// path.
				mainText_ = attributes.GetString(Resource.Styleable.IconListItem_mainText);
				mainTextColor_ = attributes.GetResourceId(Resource.Styleable.IconListItem_mainTextColor, Resource.Color.surface_black);
				// A missing icon attribute yields -1, which the checks below treat as no icon.
				IconId_ = attributes.GetResourceId(Resource.Styleable.IconListItem_icon, -1);
				Checked_ = attributes.GetBoolean(Resource.Styleable.IconListItem_checked, false);
			}
			finally
			{
				attributes.Recycle();
			}
			// The layout is inflated only after the attributes are read, and is attached to this
			// view so FindViewById can reach its children.
			LayoutInflater.From(context).Inflate(Resource.Layout.CheckListItem, this, true);
			Android.Content.Res.Resources res = Resources;

			{
				Android.Widget.TextView mainTextView = FindViewById<Android.Widget.TextView>(Resource.Id.main_text);
				mainTextView.SetText(mainText_, Android.Widget.TextView.BufferType.Normal);
				mainTextView.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(Context, mainTextColor_)));
			}

			{
				Android.Widget.ImageView icon = FindViewById<Android.Widget.ImageView>(Resource.Id.icon);
				if (IconId_ == -1)
				{
					icon.Visibility = ViewStates.Gone;
				}
				else
				{
					icon.SetImageResource(IconId_);
					icon.Visibility = ViewStates.Visible;
				}
			}

			{
				Android.Widget.TextView checkedicon = FindViewById<Android.Widget.TextView>(Resource.Id.check_icon);
				// Only the unchecked case is applied; when checked is true, check_icon keeps
				// whatever visibility the layout gives it.
				if (!Checked_)
				{
					checkedicon.Visibility = ViewStates.Invisible;
				}
			}
		}

		/// <summary>
		/// 初期化処理
		/// </summary>
		/// <param name="context">コンテキスト</param>
		private void Init(Context context)
		{
			// This path inflates first and then sets defaults; Checked_ stays at its default
			// false, matching the hidden check mark below.
			LayoutInflater.From(context).Inflate(Resource.Layout.CheckListItem, this, true);
			Android.Content.Res.Resources res = Resources;

			Enabled_ = true;
			mainText_ = "";
			mainTextColor_ = Resource.Color.surface_black;
			IconId_ = -1;

			{
				Android.Widget.TextView mainTextView = FindViewById<Android.Widget.TextView>(Resource.Id.main_text);
				mainTextView.SetText(mainText_, Android.Widget.TextView.BufferType.Normal);
				mainTextView.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(Context, mainTextColor_)));
			}

			{
				Android.Widget.ImageView icon = FindViewById<Android.Widget.ImageView>(Resource.Id.icon);
				icon.Visibility = ViewStates.Gone;
			}

			{
				Android.Widget.TextView checkedicon = FindViewById<Android.Widget.TextView>(Resource.Id.check_icon);
				checkedicon.Visibility = ViewStates.Invisible;
			}
		}
		#endregion
	}
}

using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using BRIVAREN.Util;

namespace NorsaRa.Component
{
    /// <summary>
    /// InformationItem
    /// </summary>
    public class InformationItem : AndroidX.ConstraintLayout.Widget.ConstraintLayout
	{
		#region フィールド

		/// <summary>
		/// 主項目内容
		/// </summary>
		string MainText_;

		/// <summary>
		/// 副項目内容
		/// </summary>
		string SubText_;

		/// <summary>
		/// 新規表示
		/// </summary>
		bool IsNew_;

		/// <summary>
		/// 既読表示
		/// </summary>
		bool IsRead_;

		#endregion

		#region プロパティ
		/// <summary>
		/// 主項目内容
		/// </summary>
		public string MainText
		{
			get
			{
				return MainText_;
			}
			set
			{
				MainText_ = value;
				// Every setter redraws all four parts, so setting them in any order gives the same
				// result.
				Update();
			}
		}

		/// <summary>
		/// 副項目内容
		/// </summary>
		public string SubText
		{
			get
			{
				return SubText_;
			}
			set
			{
				SubText_ = value;
				Update();
			}
		}

		/// <summary>
		/// 新規表示
		/// </summary>
		public bool IsNew
		{
			get
			{
				return IsNew_;
			}
			set
			{
				IsNew_ = value;
				Update();
			}
		}

		/// <summary>
		/// 既読表示
		/// </summary>
		public bool IsRead
		{
			get
			{
				return IsRead_;
			}
			set
			{
				IsRead_ = value;
				Update();
			}
		}

		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="context">コンテキスト</param>
		public InformationItem(Context context) : base(context)
		{
			Init(context);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="context">コンテキスト</param>
		/// <param name="attrs">属性</param>
		public InformationItem(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			// XML attributes are ignored; content comes only from the properties.
			Init(context);
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="context">コンテキスト</param>
		/// <param name="attrs">属性</param>
		/// <param name="defStyle">スタイル</param>
		public InformationItem(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			Init(context);
		}

		#endregion

		#region 初期化処理

		/// <summary>
		/// 初期化処理
		/// </summary>
		/// <param name="context">コンテキスト</param>
		private void Init(Context context)
		{
			// Nothing is shown until a property is first set, because Init never calls Update.
			LayoutInflater.From(context).Inflate(Resource.Layout.InformationItem, this, true);
			Android.Content.Res.Resources res = Resources;

		}

		/// <summary>
		/// 更新
		/// </summary>
		private void Update()
		{
			{
				TextView mainTextView = FindViewById<TextView>(Resource.Id.main_text);
				// A null MainText or SubText shows as empty text.
				mainTextView.SetText(MainText, TextView.BufferType.Normal);
			}

			{
				TextView subTextView = FindViewById<TextView>(Resource.Id.sub_text);
				subTextView.SetText(SubText, TextView.BufferType.Normal);
			}

			{
				TextView notReadNewtTextView = FindViewById<TextView>(Resource.Id.not_read);
				// Gone means the "new" label takes no space when it is off.
				notReadNewtTextView.Visibility = IsNew ? ViewStates.Visible : ViewStates.Gone;
			}

			{
				ImageView Chevron_right = FindViewById<ImageView>(Resource.Id.unread_chevron);
				// The chevron shows only for unread items, separate from IsNew.
				Chevron_right.Visibility = IsRead ?  ViewStates.Gone : ViewStates.Visible;
			}
			Invalidate();
		}
		#endregion
	}
}

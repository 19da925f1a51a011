using System;
using System.Collections.Generic;

using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace NorsaRa.Component
{
    /// <summary>
    /// CheckListItemRadioGroup
    /// </summary>
    public class CheckListItemRadioGroup : LinearLayout
	{
		#region プロパティ

		/// <summary>
		/// CheckListItemリスト
		/// </summary>
		private List<CheckListItem> Items_ { get; set; }

		/// <summary>
		/// クリックイベント登録済みアイテム
		/// </summary>
		private HashSet<CheckListItem> hookedItems_ = new HashSet<CheckListItem>();

		/// <summary>
		/// チェック中アイテム
		/// </summary>
		public CheckListItem CheckedItem{get; private set; }

		/// <summary>
		/// チェック時イベント
		/// </summary>
		public EventHandler CheckEvent { get; set; }


		#endregion

		#region コンストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="context">コンテキスト</param>
		public CheckListItemRadioGroup(Context context) : base(context)
		{
		}

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="context">コンテキスト</param>
		/// <param name="attrs">属性</param>
		public CheckListItemRadioGroup(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		/// <summary>
		///  コンストラクタ
		/// </summary>
		/// <param name="context">コンテキスト</param>
		/// <param name="attrs">属性</param>
		/// <param name="defStyle">スタイル</param>
		public CheckListItemRadioGroup(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
		}

		#region 初期化処理
		/// <summary>
		/// 初期化
		/// </summary>
		private void Initialize_()
		{
			// Rebuilt on each layout change; a child gets its Click handler only once.
			Items_ = new List<CheckListItem>();
			for (int i = 0; i < this.ChildCount; i++)
			{
				Android.Views.View childView = this.GetChildAt(i);
				if (childView is CheckListItem)
				{
					CheckListItem item = childView as CheckListItem;
					// Every pass keeps only the current choice checked.
					item.Checked = (item == CheckedItem);
					if (hookedItems_.Add(item))
					{
						childView.Click +=
							(sender, e) =>
							{
								ItemClickEvent_(item);
							};
					}
					Items_.Add(item);
				}
			}
		}

		/// <summary>
		/// オーバーライド
		/// </summary>
		/// <param name="changed">変更</param>
		/// <param name="l">left</param>
		/// <param name="t">top</param>
		/// <param name="r">right</param>
		/// <param name="b">bottom</param>
		protected override void OnLayout(bool changed, int l, int t, int r, int b)
		{
			base.OnLayout(changed, l, t, r, b);

			// Skips rebuilding when the bounds are unchanged, so children added later show up only
			// after a layout change.
			if(changed == false)
			{
				return;
			}

			Initialize_();
		}

		/// <summary>
		/// クリックイベント
		/// </summary>
		private void ItemClickEvent_(CheckListItem clickItem)
		{
			foreach (CheckListItem item in Items_)
			{
				// Clears every row first, so only the clicked row ends up checked.
				item.Checked = false;
			}

			clickItem.Checked = true;
			CheckedItem = clickItem;

			if (CheckEvent != null)
			{
				// CheckEvent is raised after CheckedItem is set, so the listener can read the new
				// choice.
				CheckEvent(this, EventArgs.Empty);
			}
		}

		#endregion

		#endregion
	}
}

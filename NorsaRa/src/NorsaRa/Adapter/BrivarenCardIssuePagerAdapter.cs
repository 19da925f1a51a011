using Android.Content;
using Android.Views;
using AndroidX.ViewPager.Widget;
using Java.Lang;
using Object = Java.Lang.Object;
using System.Collections.Generic;

namespace NorsaRa.Adapter
{
    /// <summary>
    /// PASMOカード新規発行用ViewPagerAdapter
    /// </summary>
    public class BrivarenCardIssuePagerAdapter : PagerAdapter
    {
        /// <summary>
        /// コンテキスト
        /// </summary>
        private Context Context_;

        /// <summary>
        /// ページ数
        /// </summary>
        public override int Count => ViewList.Count;

        /// <summary>
        /// ViewList
        /// </summary>
        public List<View> ViewList { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="context"></param>
        /// <param name="viewList"></param>
        public BrivarenCardIssuePagerAdapter(Context context, List<View> viewList)
        {
            // The context is kept but not read anywhere in this class. The pages are supplied
            // ready-made by the caller.
            Context_ = context;
            ViewList = viewList;
        }

        /// <summary>
        /// オブジェクトの作成
        /// </summary>
        /// <param name="container"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        public override Object InstantiateItem(ViewGroup container, int position)
        {
            // Views are reused from the list, not inflated. A view can have only one parent, so
            // DestroyItem must have removed it before the pager asks for the same position again.
            View view = ViewList[position];
            container.AddView(view);
            return view;
        }

        /// <summary>
        /// 指定した位置にあるページをコンテナから削除します。
        /// </summary>
        /// <param name="container"></param>
        /// <param name="position"></param>
        /// <param name="object"></param>
        public override void DestroyItem(ViewGroup container, int position, Object @object)
        {
            // The object is the same view that InstantiateItem returned.
            container.RemoveView((View)@object);
        }

        /// <summary>
        /// 任意のオブジェクトが指定されたページとビュー間の対応性を表しているかを判別します。
        /// </summary>
        /// <param name="view"></param>
        /// <param name="object"></param>
        /// <returns></returns>
        public override bool IsViewFromObject(View view, Object @object)
        {
            // InstantiateItem returns the page view itself, so reference equality is enough to
            // match a view to its key.
            return view == @object;
        }

        /// <summary>
        /// ItemPosition: 更新は必要なし
        /// </summary>
        /// <param name="object"></param>
        /// <returns></returns>
        public override int GetItemPosition(Object @object)
        {
            // Returning PositionNone makes NotifyDataSetChanged destroy and rebuild every page.
            // That is how changes to ViewList become visible.
            return PositionNone;
        }
    }
}

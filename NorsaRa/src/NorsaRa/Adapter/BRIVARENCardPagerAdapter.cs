/*
 * Builds one home-screen card page per entry of a display-information list for a ViewPager.
 * InstantiateItem inflates the page layout and fills the card image and seven text slots from the
 * entry. It also sets auto-size text limits on two of the slots, dims unavailable cards, and
 * reveals up to four icon slots through SetIconImageResource_ and GetIconResourceId. The inflated
 * view itself is the page key, which DestroyItem removes and IsViewFromObject compares by
 * reference. Because GetItemPosition reports every page as gone, a data-set change rebuilds all
 * pages from the current list.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using AndroidX.Core.Widget;
using AndroidX.ViewPager.Widget;

using Java.Security;

using BRIVAREN;
using BRIVAREN.Models;
using BRIVAREN.Util;

using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics.Drawables.Shapes;
using Android.Text.Style;
using Android.Text;
using System.Security.Cryptography;

namespace NorsaRa.Adapter
{
    /// <summary>
    /// ホーム - PASMO情報のViewPagerAdapter定義クラス
    /// </summary>
    public class BRIVARENCardPagerAdapter : PagerAdapter
    {
        /// <summary>
        /// コンテキスト
        /// </summary>
        private Context Context_;

        /// <summary>
        /// ディスプレイ表示用リスト
        /// </summary>
        public List<BRIVARENDisplayInformation> DisplayInfoList { get; set; }

        /// <summary>
        /// ページ数
        /// </summary>
        public override int Count { get { return DisplayInfoList.Count; } }

        /// <summary>
        /// クリックイベント
        /// </summary>
        public EventHandler ItemClickEvent { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="context"></param>
        /// <param name="dispInfoList"></param>
        public BRIVARENCardPagerAdapter(Context context, List<BRIVARENDisplayInformation> dispInfoList)
        {
            // The list is held by reference and Count reads it live, so any change to it must be
            // followed by NotifyDataSetChanged before the pager sees it. ItemClickEvent should be
            // set before pages are created, because InstantiateItem subscribes whatever value it
            // holds at that moment; a null value subscribes nothing.
            Context_ = context;
            DisplayInfoList = dispInfoList;
        }

        /// <summary>
        /// オブジェクトの作成
        /// </summary>
        /// <param name="container"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            // PASMO情報
            var model = DisplayInfoList[position];
            // ビュー発行
            var view = LayoutInflater.From(Context_).Inflate(Resource.Layout.BrivarenData, null);
            // PASMOカード
            var cardImageView = view.FindViewById<ImageView>(Resource.Id.imageView1);
            {
                // 背景設定
                var resourceId = CardFaceResourceUtil.GetCardFaceResourceId(model.CardFaceId, model.IsAvailable);
                // For unavailable cards the face lookup already returns the fallback image; the
                // color filter further down darkens it on top of that.
                cardImageView.SetImageResource(resourceId);
            }

            // Div1
            var div1 = view.FindViewById<TextView>(Resource.Id.div1);
            div1.Text = model.Div1;
            // Div2
            var div2 = view.FindViewById<TextView>(Resource.Id.div2);
            div2.Text = model.Div2;
            // Div3
            var div3 = view.FindViewById<AndroidX.AppCompat.Widget.AppCompatTextView>(Resource.Id.div3);
            // Uniform auto-size shrinks the text to fit its box, and the next call narrows the
            // range to 1 to 22 dip in 1 dip steps.
            TextViewCompat.SetAutoSizeTextTypeWithDefaults(div3, TextViewCompat.AutoSizeTextTypeUniform);
            int MinTextSize = 1;
            int MaxTextSize = 22;
            TextViewCompat.SetAutoSizeTextTypeUniformWithConfiguration(div3, MinTextSize, MaxTextSize, 1, (int)ComplexUnitType.Dip);
            // The line limit follows the newline count of the raw value; for example, a value with
            // one newline allows 2 lines.
            div3.SetMaxLines(CalcTextLines_(model.Div3));
            div3.Text = model.Div3;
            // Div4
            var div4 = view.FindViewById<TextView>(Resource.Id.div4);
            div4.Text = model.Div4;
            // Div5
            var div5 = view.FindViewById<TextView>(Resource.Id.div5);
            div5.Text = model.Div5;
            // Div6
            var div6 = view.FindViewById<AndroidX.AppCompat.Widget.AppCompatTextView>(Resource.Id.div6);
            // Uses the same uniform auto-size as div3 but is capped at 15 dip, and no line limit
            // is set for this slot.
            TextViewCompat.SetAutoSizeTextTypeWithDefaults(div6, TextViewCompat.AutoSizeTextTypeUniform);
            MinTextSize = 1;
            MaxTextSize = 15;
            TextViewCompat.SetAutoSizeTextTypeUniformWithConfiguration(div6, MinTextSize, MaxTextSize, 1, (int)ComplexUnitType.Dip);
            div6.Text = model.Div6;
            // Div7
            var div7 = view.FindViewById<TextView>(Resource.Id.div7);
            div7.Text = model.Div7;

            if (model.IsAvailable == false)
            {
                // Multiplies the card image by a translucent grey so an unavailable card looks
                // dimmed.
                cardImageView.SetColorFilter(Android.Graphics.Color.Argb(0x99, 0xAA, 0xAA, 0xAA), PorterDuff.Mode.Multiply);
            }

            // アイコンエリア1
            var iconArea1 = view.FindViewById<ImageView>(Resource.Id.iconArea1);
            // アイコンエリア2
            var iconArea2 = view.FindViewById<ImageView>(Resource.Id.iconArea2);
            // アイコンエリア3
            var iconArea3 = view.FindViewById<ImageView>(Resource.Id.iconArea3);
            // アイコンエリア4
            var iconArea4 = view.FindViewById<ImageView>(Resource.Id.iconArea4);
            // 初期は非表示
            iconArea1.Visibility = ViewStates.Invisible;
            iconArea2.Visibility = ViewStates.Invisible;
            iconArea3.Visibility = ViewStates.Invisible;
            iconArea4.Visibility = ViewStates.Invisible;

            // アイコンエリア1
            if (model.IconArea1 != 0)
            {
                // Only non-zero IDs are passed on, so zero leaves the slot invisible. Invisible
                // rather than Gone keeps the slot's layout space, so the other icons do not shift.
                SetIconImageResource_(model.IconArea1, ref iconArea1);
            }
            // アイコンエリア2
            if (model.IconArea2 != 0)
            {
                SetIconImageResource_(model.IconArea2, ref iconArea2);
            }
            // アイコンエリア3
            if (model.IconArea3 != 0)
            {
                SetIconImageResource_(model.IconArea3, ref iconArea3);
            }
            // アイコンエリア4
            if (model.IconArea4 != 0)
            {
                SetIconImageResource_(model.IconArea4, ref iconArea4);
            }

            // BrivarenCardImageに、クリックイベントをセットする。
            view.FindViewById<ImageView>(Resource.Id.imageView1).Click += ItemClickEvent;

            // ビューの表示内容を、AutoSizeTextのバグを回避した表示の仕方に修正する。
            EscapeTextViewAutoSizeBug(div3);

            // The page must be added to the container here, and the returned view is the key later
            // given to DestroyItem and IsViewFromObject.
            container.AddView(view);

            return view;
        }

        /// <summary>
        /// 【カード短縮開始日】の表示部に行数が2行になると下の行の表示が崩れるバグの回避手段。表示文字列の後ろ部分に1文字分空白を入れて擬似回避する。
        /// </summary>
        /// <param name="div3Text"></param>
        private void EscapeTextViewAutoSizeBug(AndroidX.AppCompat.Widget.AppCompatTextView div3Text)
        {
            string[] separatedArray = div3Text.Text.Split('\n');
            string emptyCharacter = "\u200C";
            string text = "";
            text = text + separatedArray[0] + emptyCharacter;
            if (separatedArray.Length == 2)
            {
                text = text + "\n" + separatedArray[1] + emptyCharacter;
            }
            div3Text.Text = text;
        }

        /// <summary>
        /// アイコンエリアに渡した変数の画像を設定
        /// </summary>
        /// <param name="iconAreaId"></param>
        /// <param name="iconArea"></param>
        private void SetIconImageResource_(int iconAreaId, ref ImageView iconArea)
        {
            // This repeats the caller's zero check, so a zero ID leaves the slot untouched.
            if (iconAreaId != 0)
            {
                try
                {
                    // The slot becomes visible only after a resource is set. An unmapped ID makes
                    // GetIconResourceId throw ArgumentException, which is caught below so the slot
                    // stays hidden.
                    iconArea.SetImageResource(GetIconResourceId(iconAreaId));

                    // アイコン設定できたなら、アイコンをアクティブ化する。
                    iconArea.Visibility = ViewStates.Visible;
                }
                catch (System.ArgumentException)
                {
                    // 二重チェック。この部分は描画しなくて良い。
                    iconArea.Visibility = ViewStates.Invisible;
                }
            }
        }

        /// <summary>
        /// アイコンエリアの画像IDに応じて、画像データのリソースIDを返す。
        /// 不明時にはArgumentException例外を発生させる。
        /// </summary>
        /// <param name="iconAreaId"></param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentException"></exception>
        private int GetIconResourceId(int iconAreaId)
        {
            // IDs 1 through 4 each map to a drawable. Any other value, including negatives, throws
            // ArgumentException, and SetIconImageResource_ relies on that exception to hide the
            // slot.
            switch (iconAreaId)
            {
                case 1:
                    {
                        return Resource.Drawable.icon_ic;
                    }
                case 2:
                    {
                        return Resource.Drawable.icon_ic;
                    }
                case 3:
                    {
                        return Resource.Drawable.icon_ic;
                    }
                case 4:
                    {
                        return Resource.Drawable.icon_ic;
                    }
                default:
                    throw new System.ArgumentException();
            }
        }

        /// <summary>
        /// 渡された文字列中の改行を数えて行数を返す。
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private int CalcTextLines_(string text)
        {
            // Counts the '\n' characters and adds one: "A\nB\nC" gives 3, and a string with no
            // newlines gives 1. The string must not be null.
            return text.Count(c => c == '\n') + 1;
        }

        /// <summary>
        /// 指定した位置にあるページをコンテナから削除します。
        /// </summary>
        /// <param name="container"></param>
        /// <param name="position"></param>
        /// <param name="object"></param>
        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            // The object is the view that InstantiateItem returned, so the cast holds for pages
            // made by this adapter.
            container.RemoveView((View)@object);
        }

        /// <summary>
        /// 指定したオブジェクトが指定したページとビュー間の対応性を表しているかどうかを求めます。
        /// </summary>
        /// <param name="view"></param>
        /// <param name="object"></param>
        /// <returns></returns>
        public override bool IsViewFromObject(View view, Java.Lang.Object @object)
        {
            // Reference comparison works because InstantiateItem returns the inflated view itself
            // as the page key.
            return view == @object;
        }

        /// <summary>
        /// 更新は必要なし
        /// ViewPager.GetItemPosition()に対する返却値。
        /// </summary>
        /// <param name="object"></param>
        /// <returns></returns>
        public override int GetItemPosition(Java.Lang.Object @object)
        {
            // PositionNone tells ViewPager that each page is gone, so NotifyDataSetChanged
            // destroys and re-instantiates every page with fresh data from DisplayInfoList.
            return PagerAdapter.PositionNone;
        }
    }
}

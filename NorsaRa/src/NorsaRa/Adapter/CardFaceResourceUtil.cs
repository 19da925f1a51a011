/*
 * Maps a card face ID to its drawable, falling back to one default image for unavailable cards or
 * unknown IDs.
 */
using System.Collections.Generic;

namespace NorsaRa.Adapter
{
    /// <summary>
    /// カード表面画像リソース取得ユーティリティ
    /// </summary>
    internal static class CardFaceResourceUtil
    {
        /// <summary>
        /// カード表面IDに応じて、カード表面画像データ(R.Drawable.XXX)を取得する。
        /// </summary>
        /// <param name="cardFaceId"></param>
        /// <param name="isAvailable"></param>
        /// <returns></returns>
        public static int GetCardFaceResourceId(int cardFaceId, bool isAvailable)
        {
            // Availability wins over the ID: (2, false) gives paper_img13, while (2, true) gives
            // paper_img02.
            if (!isAvailable)
            {
                return Resource.Drawable.paper_img13;
            }
            if (CardFaceResourceMap.ContainsKey(cardFaceId))
            {
                return CardFaceResourceMap[cardFaceId];
            }
            // An unmapped ID, such as 7, gets the same image as ID 0.
            return Resource.Drawable.paper_img13;
        }

        /// <summary>
        /// カード表面ID定義
        /// </summary>
        private static Dictionary<int, int> CardFaceResourceMap = new Dictionary<int, int>()
        {
            { 0, Resource.Drawable.paper_img13 },
            { 1, Resource.Drawable.paper_img01 },
            { 2, Resource.Drawable.paper_img02 },
            { 3, Resource.Drawable.paper_img03 },
            { 4, Resource.Drawable.paper_img04 },
        };
    }
}

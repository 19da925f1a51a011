using System.Collections.Generic;
using BRIVAREN.Models;


namespace NorsaRa.Services
{
    /// <summary>
    /// Notices kept in the local Realm cache. The read flag and the flag for popping up again next
    /// time are updated one notice at a time by ID and can change independently of each other.
    /// LoadNoticeByRealm fetches a single notice by that ID. Saving a list goes through the cache.
    /// </summary>
    public interface INoticeListService
    {
        /// <summary>
        /// お知らせ情報一覧をキャッシュに保存する。
        /// </summary>
        /// <param name="noticeList">お知らせ情報一覧</param>
        void SaveNoticeListByRealm(
            List<Notice> noticeList);

        /// <summary>
        /// お知らせ情報一覧を取得する(キャッシュから取得する)
        /// </summary>
        List<Notice> LoadNoticeListByRealm();

        /// <summary>
        /// お知らせ情報既読フラグを更新する。
        /// </summary>
        /// <param name="id">更新対象お知らせID</param>
        /// <param name="isRead">更新後の既読フラグの値</param>
        void UpdateNoticeIsRead(
            string id,
            bool isRead);

        /// <summary>
        /// お知らせ情報ポップアップ表示対象フラグを更新する。
        /// </summary>
        /// <param name="id">更新対象お知らせID</param>
        /// <param name="popsUpNextTime">更新後のフラグの値</param>
        void UpdateNoticePopsUpNextTime(
            string id,
            bool popsUpNextTime);

        /// <summary>
        /// お知らせ情報でIDを指定して取得する。
        /// </summary>
        /// <param name="id">取得対象お知らせID</param>
        /// <returns>お知らせ情報</returns>
        Notice LoadNoticeByRealm(
            string id);
    }
}

/*
 * Defines a Realm-stored notice record keyed by its string ID, holding ordering, timestamp, title,
 * text, link, read and popup flags, plus Apple campaign data. Warning 1591 (missing XML doc
 * comments) is turned off for these public members and restored at the end of the file. Each
 * property is marked DoNotNotify, so PropertyChanged weaving adds no change notifications to them.
 */
#pragma warning disable 1591

using Realms;
using System;
using PropertyChanged;
namespace BRIVAREN.Models
{
    /// <summary>
    /// Preserve(AllMembers = true) asks the linker to keep every member of the class, alongside the
    /// per-property Preserve marks.
    /// </summary>
    [Preserve(AllMembers = true)]
    public class Notice : Realms.RealmObject
    {
        /// <summary>
        /// The class carries its schema version as the public constant 1.
        /// </summary>
        public const int SchemaVersion = 1;

        //主キー
        [PrimaryKey]
        [DoNotNotify][Preserve] public string? ID { get; set; }
        //表示順
        [DoNotNotify][Preserve] public int Order { get; set; } = 0;
        //新規データ
        [DoNotNotify][Preserve] public bool IsNew { get; set; } = false;
        //タイムスタンプ（UTC）
        [DoNotNotify][Preserve] public DateTimeOffset TimeStamp { get; set; }
        //タイトル
        [DoNotNotify][Preserve] public string? Title { get; set; } = null;
        //テキスト
        [DoNotNotify][Preserve] public string? Text { get; set; } = null;
        //外部リンク
        [DoNotNotify][Preserve] public string? Link { get; set; } = null;
        //既読
        [DoNotNotify][Preserve] public bool IsRead { get; set; } = false;
        //ポップアップ画面を次回自動表示する
        [DoNotNotify][Preserve] public bool PopsUpNextTime { get; set; } = false;
        //ポップアップ通知のみ表示する
        [DoNotNotify][Preserve] public bool IsPopup { get; set; } = false;
        //Apple新キャンペーン
        [DoNotNotify][Preserve] public bool IsAppleCampaign { get; set; } = false;
        //Apple新キャンペーンエンドポイント
        [DoNotNotify][Preserve] public string? AppleCampaignEndPoint { get; set; } = null;
        //Apple新キャンペーン戻り先画面(GFからの戻り値を元に、呼び出し元の画面を再度開く処理を行う)
        [DoNotNotify][Preserve] public int? AppleCampaignLinkURLType { get; set; } = null;
    }
}
#pragma warning restore 1591

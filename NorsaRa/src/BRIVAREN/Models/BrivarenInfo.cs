using PropertyChanged;
using Realms;

namespace BRIVAREN.Models;

/// <summary>
/// Persisted by Realm with one record per Idm, the primary key. Adding, renaming or removing a
/// property changes the stored schema and needs a schema version bump and migration. DoNotNotify
/// keeps Fody from weaving change notifications into these Realm-managed properties.
/// </summary>
public class BRIVARENInfo : RealmObject
{
    /// <summary>
    /// Айдиэм (Отображается на экранах)
    /// </summary>
    [PrimaryKey]
    [DoNotNotify]
    public string Idm { get; set; }

    /// <summary>
    /// ID карты
    /// </summary>
    [DoNotNotify]
    public string Cid { get; set; }

    [DoNotNotify]
    public string ServiceId { get; set; }

    [DoNotNotify]
    public string Idi { get; set; }

    /// <summary>
    /// ID карты 
    /// </summary>
    [DoNotNotify]
    public string CardId { get; set; }

    /// <summary>
    /// Это так по сути idm, но из другого API
    /// </summary>
    [DoNotNotify]
    public string Id { get; set; }

    /// <summary>
    /// Имя карты, которое пишет пользователь
    /// </summary>
    [DoNotNotify]
    public string Name { get; set; }

    /// <summary>
    /// 是否有効 
    /// 是否有效
    /// True существует данный карты в системе MFC
    /// </summary>
    [DoNotNotify]
    public bool IsAvailable { get; set; }

    /// <summary>
    /// 未決済取消未了
    /// 未结算取消未完成
    /// </summary>
    [DoNotNotify]
    public bool IsUnfinished { get; set; }

    /// <summary>
    /// 是否未使用并且余额增额后的未进行结算处理
    /// 利用されていない物かどうか
    /// 使用されたかどうか
    /// </summary>
    [DoNotNotify]
    public bool IsStoredFareNoUsage { get; set; }

    [DoNotNotify]
    public bool IsAnonymous { get; set; }

    /// <summary>
    /// Баланс карты 
    /// </summary>
    [DoNotNotify]
    public int Balance { get; set; }
}

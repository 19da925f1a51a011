/*
 * Wraps a last-use history entry from one of three sources in a single immutable value: a
 * ticket-gate log, an S/F log, or just a kind with no data. Each constructor sets all four
 * properties, so callers can read kind, optional date and the two flags without knowing the
 * source.
 */
using System;

namespace NorsaRa.Services
{
    /// <summary>
    /// PASMOクイックランチャー履歴表示用構造体
    /// </summary>
    public struct BRIVARENLastUse
    {
        /// <summary>
        /// 履歴の種別
        /// </summary>
        public readonly eBRIVARENLastUseKind Kind { get; }

        /// <summary>
        /// 履歴の日付
        /// </summary>
        public readonly DateTime? Datetime { get; }

        /// <summary>
        /// ゲートのEntryorExitの識別
        /// </summary>
        public readonly bool IsEnter { get; }

        /// <summary>
        /// 新幹線IDの判定
        /// </summary>
        public readonly bool IsBulletTrain { get; }

        /// <summary>
        /// 改札ログより利用履歴を参照する場合
        /// </summary>
        /// <param name="logInfo">改札ログ</param>
        public BRIVARENLastUse(Felica.TicketGateLogInfo logInfo)
        {
            Kind = eBRIVARENLastUseKind.TicketLog;
            Datetime = logInfo.DateTime;
            IsEnter = logInfo.IsEnter;
            IsBulletTrain = logInfo.IsBulletTrain;
        }

        /// <summary>
        /// S/Fログより利用履歴を参照する場合
        /// </summary>
        /// <param name="logInfo">S/Fログ情報</param>
        public BRIVARENLastUse(Felica.SFLogInfo logInfo)
        {
            Kind = eBRIVARENLastUseKind.SFLog;
            Datetime = logInfo.ProcessDate;
            // S/F logs supply only a date here, so the gate direction and bullet-train flags are
            // fixed to false.
            IsEnter = false;
            IsBulletTrain = false;
        }

        /// <summary>
        /// それ以外(利用履歴が存在しないものなど)具体的な値が入らないケース
        /// </summary>
        /// <param name="kind"></param>
        public BRIVARENLastUse(eBRIVARENLastUseKind kind)
        {
            Kind = kind;
            // This constructor always leaves Datetime null, so any consumer that reads it must
            // handle the no-date case.
            Datetime = null;
            IsEnter = false;
            IsBulletTrain = false;
        }
    }
}

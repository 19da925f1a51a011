/*
 * Holds one card's readout and cannot be changed: every property is get-only and is set once by
 * the constructor, so a new reading needs a new instance.
 */
using System;

namespace BRIVAREN.Models.BRIVAREN
{
    /// <summary>
    /// 記名式定期券詳細情報: what the wallet reads from one card (balance, gate state, flags).
    /// </summary>
    public class BRIVARENPassProperties
    {
        public string Cid { get; }
        public decimal TransitBalance { get; }
        public bool IsInStation { get; }
        public bool IsInBulletTrainStation { get; }
        public bool IsGreenCarTicketUsed { get; }
        public bool IsBalanceAllowedForCommute { get; }
        public bool IsLowBalanceGateNotificationEnabled { get; }
        public bool NegaState { get; }
        public DateTime? LastUseDateTime { get; }

        /// <summary>
        /// The amount argument is stored as TransitBalance. The boolean arguments fill the
        /// properties in the order they are declared. lastUseDateTime may be left out, and
        /// LastUseDateTime then stays null.
        /// </summary>
        public BRIVARENPassProperties(string cid, decimal amount, bool isInStation, bool isInBulletTrainStation,
            bool isGreenCarTicketUsed, bool isBalanceAllowedForCommute, bool isLowBalanceGateNotificationEnabled,
            bool negaState, DateTime? lastUseDateTime = null)
        {
            Cid = cid;
            TransitBalance = amount;
            IsInStation = isInStation;
            IsInBulletTrainStation = isInBulletTrainStation;
            IsGreenCarTicketUsed = isGreenCarTicketUsed;
            IsBalanceAllowedForCommute = isBalanceAllowedForCommute;
            IsLowBalanceGateNotificationEnabled = isLowBalanceGateNotificationEnabled;
            NegaState = negaState;
            LastUseDateTime = lastUseDateTime;
        }
    }
}

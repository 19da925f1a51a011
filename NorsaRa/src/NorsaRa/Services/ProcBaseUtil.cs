/*
 * Defines the argument and result types that event handlers receive for recovery processing,
 * reservation pass-info checks and recovery interactions. RecoveryResult,
 * CheckReservationPassInfoResult and RecoveryInteractionEventArgs are read-only after
 * construction. CheckPurchaseReservationStatusResult has settable properties and a constructor
 * that casts raw integers straight into its nested enums without any range check.
 */
using Android.Nfc.Tech;
using Android.OS;
using AndroidX.AppCompat.App;
using Java.Util;
using BRIVAREN.Models;
using BRIVAREN.Util;
using BRIVAREN.WebAPI;
using BRIVAREN.WebAPI.CheckGenerallyProgress;
using System;
using System.Numerics;
using static Android.Graphics.ColorSpace;

namespace NorsaRa.Services
{
    /// <summary>
    /// Eventハンドラの引数をクラス化
    /// </summary>
    public class RecoveryResult
    {
        // Get
        public eRecoveryResult Result { get; }
        /// <summary>
        /// Card IDm that the recovery result belongs to.
        /// </summary>
        public string IDm { get; }
        public eButtonId ButtonId { get; }
        public string BusinessId { get; }
        /// <summary>
        /// Left null when the caller omits it, so handlers must check it before reading the
        /// payload.
        /// </summary>
        public BRIVAREN.WebAPI.RequestRecoveryProcess.ResponsePayload? RecoverResponse { get; }

        // ResultからIDで判定できるときは省略できる
        public RecoveryResult(eRecoveryResult result, string idm, eButtonId buttonId, string businessId, BRIVAREN.WebAPI.RequestRecoveryProcess.ResponsePayload recoverResponse = null)
        {
            this.Result = result;
            this.IDm = idm;
            this.ButtonId = buttonId;
            this.BusinessId = businessId;
            this.RecoverResponse = recoverResponse;
        }
    }

    /// <summary>
    /// 予約状況確認 リポジトリ結果
    /// 
    /// 勤務先学校区分 または 定期申込日 または 認証対象期間内通学定期券購入確定申請状況 または 認証対象期間外通学定期券購入確定申請状況 = 0 or 1 or 2 or 3 の場合
    /// 予約状況確認の対象
    /// 
    /// 通学定期券購入申込期間（判定対象外場合を含む） = 0 or 9 場合は、勤務先学校区分、定期申込日が入っていないので
    /// 予約状況確認の判定は行わない
    /// </summary>
    public class CheckPurchaseReservationStatusResult
    {
        /// <summary>
        /// 予約状況
        /// </summary>
        public eReservationStatus PurchaseReservationStatus { get; set; }

        /// <summary>
        /// 通学定期券判定フラグ
        /// </summary>
        public eSchoolPassReservationDeterStatus SchoolPassReservationDeterStatus { get; set; }

        /// <summary>
        /// 鉄道系統は承認未で0（ゼロ）固定
        /// </summary>
        public eApprovedStatus RailwayApprovedStatus { get; set; } = eApprovedStatus.Approved;

        /// <summary>
        /// コミュニティバス系統は承認ずみ or 承認未で返却
        /// </summary>
        public eApprovedStatus BusApprovedStatus { get; set; } = eApprovedStatus.Approved;

        /// <summary>
        /// Approved is 0 and Unapproved is 1, so a raw 1 passed as railwayUnapproved or
        /// busUnapproved becomes Unapproved.
        /// </summary>
        public enum eApprovedStatus
        {
            Approved,   // 承認済み
            Unapproved, // 承認未
            /// <summary>
            /// None is the same value as Approved (0), so the two compare equal and cannot be told
            /// apart.
            /// </summary>
            None = Approved // 未承認なし
        }

        /// <summary>
        /// 予約状況のステータス
        /// </summary>
        public enum eReservationStatus
        {
            /// <summary>
            /// The constructor casts the raw int directly: 0 gives NoReservation and 4 gives
            /// ContactPassReserved, while a value such as 7 becomes an unnamed enum value and
            /// throws nothing.
            /// </summary>
            NoReservation,          // 未予約
            RailwayReserved,        // 鉄道系予約済み
            BusReserved,            // バス系予約済み
            RailwayAndBusReserved,  // 鉄道、バス系予約済み
            ContactPassReserved,    // お問合せ専用定期予約済み
            /// <summary>
            /// None is an alias for NoReservation, so both equal 0.
            /// </summary>
            None = NoReservation
        }

        /// <summary>
        /// 通学定期券判定
        /// </summary>
        public enum eSchoolPassReservationDeterStatus
        {
            /// <summary>
            /// The raw flag maps with 0 as NotDeter and 1 as Deter.
            /// </summary>
            NotDeter,   // 判定なし
            Deter       // 判定対象
        }
        /// <summary>
        /// コンストラクタ（デフォルトのみ定義）
        /// </summary>
        [Obsolete]
        public CheckPurchaseReservationStatusResult()
        {

        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CheckPurchaseReservationStatusResult(
            int purchaseReservationStatus, int schoolPassReservationDeterFlag, int railwayUnapproved, int busUnapproved)
        {
            // 予約状況
            this.PurchaseReservationStatus = (eReservationStatus)purchaseReservationStatus;
            // 通学定期券判定フラグ
            this.SchoolPassReservationDeterStatus = (eSchoolPassReservationDeterStatus)schoolPassReservationDeterFlag;
            // 鉄道系統は承認未で0（ゼロ）固定
            this.RailwayApprovedStatus = (eApprovedStatus)railwayUnapproved;
            // コミュニティバス系統は承認ずみ or 承認未で返却
            this.BusApprovedStatus = (eApprovedStatus)busUnapproved;
        }

    }
    /// <summary>
    /// Eventハンドラの引数をクラス化
    /// （予約状況がある場合とない場合があるため、どの場合でも厳密には共通化できない）
    /// </summary>
    public class CheckReservationPassInfoResult
    {
        // Get
        public eReservationType Type { get; }
        public string IDm { get; }
        /// <summary>
        /// Null unless the caller passes a pass-info response; the optional parameter defaults to
        /// null.
        /// </summary>
        public BRIVAREN.WebAPI.GetPassInfo.ResponsePayload? PassInfoResponse { get; }

        // ResultからIDで判定できるときは省略できる
        public CheckReservationPassInfoResult(eReservationType type, string idm, BRIVAREN.WebAPI.GetPassInfo.ResponsePayload passInfoResponse = null)
        {
            // The type is stored exactly as given, so a handler must read Type to know whether
            // PassInfoResponse is expected to be set.
            this.Type = type;
            this.IDm = idm;
            this.PassInfoResponse = passInfoResponse;
        }
    }

    /// <summary>
    /// Eventハンドラの引数をクラス化
    /// </summary>
    public class RecoveryInteractionEventArgs
    {
        public eRecoveryInteraction Interaction { get; }
        public string Message { get; }

        /// <summary>
        /// Message is optional and stays null when the interaction needs no text.
        /// </summary>
        public RecoveryInteractionEventArgs(eRecoveryInteraction interaction, string message = null)
        {
            this.Interaction = interaction;
            this.Message = message;
        }
    }
}

/*
 * Decides whether each commuter-pass menu action (new, reservation, continuation, usage history,
 * section change, refund) may be offered, returning a PassMenuConditionCheckResult with Result =
 * true or with Result = false and one error message. The public class unpacks a bus or railway
 * pass condition into plain arguments, reads the current card's properties through the DI-resolved
 * provider, and passes everything to _PassMenuConditionUtil. That class runs its checks in a fixed
 * order and stops at the first one that fails. Bus overloads pass false as the last argument, so
 * the station-stop check is skipped for them, while railway overloads pass true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using BRIVAREN.Constants;
using BRIVAREN.Dependency;
using BRIVAREN.Models;
using BRIVAREN.Models.BRIVAREN;
using BRIVAREN.Util;
using NorsaRa.Services;

namespace NorsaRa.Utils
{
    /// <summary>
    /// Each async method reads fresh card properties on every call with no caching, so a screen
    /// that runs several checks in a row reads the card and inactivates the provider once per
    /// check.
    /// </summary>
    public static class PassMenuConditionUtil
    {
        /// <summary>
        /// 新設条件チェック (通学)
        /// </summary>
        public static async Task<PassMenuConditionCheckResult> CheckNewCondition(BusCommuterPassCondition busCommuterPassCondition, CheckPurchaseReservationStatusResult.eReservationStatus reservationStatus, bool isReadyToPayResult)
        {
            // The properties only feed the station-stop check, and the false passed last skips
            // that check for bus passes. Checks run in this order: any reservation, then payment
            // method, then NewOperationFlg.
            var properties = await GetCurrentBrivarenPassPropertiesAsync();
            return _PassMenuConditionUtil.CheckNewCondition(busCommuterPassCondition.Condition.NewOperationFlg, properties, reservationStatus, isReadyToPayResult, false);
        }

        /// <summary>
        /// 新設条件チェック (通勤) RailwayCommuterPassCondition.
        /// </summary>
        public static async Task<PassMenuConditionCheckResult> CheckNewCondition(RailwayCommuterPassCondition railwayCommuterPassCondition, CheckPurchaseReservationStatusResult.eReservationStatus reservationStatus, bool isReadyToPayResult)
        {
            var properties = await GetCurrentBrivarenPassPropertiesAsync();
            // Railway passes true, so a card whose properties report a station or bullet-train
            // station stop fails only after the reservation, payment and operation-flag checks
            // have passed.
            return _PassMenuConditionUtil.CheckNewCondition(railwayCommuterPassCondition.Condition.NewOperationFlg, properties, reservationStatus, isReadyToPayResult, true);
        }

        /// <summary>
        /// 予約条件チェック (通勤)
        /// </summary>
        internal static PassMenuConditionCheckResult CheckReservationCondition(CheckPurchaseReservationStatusResult.eSchoolPassReservationDeterStatus deterStatus, RailwayCommuterPassCondition railwayCommuterPassCondition, CheckPurchaseReservationStatusResult.eReservationStatus reservationStatus)
        {
            // Synchronous, because the reservation rules never look at card properties, so no
            // provider call is made here and the caller supplies the deter status.
            return _PassMenuConditionUtil.CheckReservationCondition(_PassMenuConditionUtil.ePassType.Railway, deterStatus, reservationStatus, railwayCommuterPassCondition.Condition.ReservationOperationFlg, railwayCommuterPassCondition.Condition.ReservationOperationType);
        }

        /// <summary>
        /// 予約条件チェック (通学)
        /// </summary>
        internal static PassMenuConditionCheckResult CheckReservationCondition(CheckPurchaseReservationStatusResult.eSchoolPassReservationDeterStatus deterStatus, BusCommuterPassCondition busCommuterPassCondition, CheckPurchaseReservationStatusResult.eReservationStatus reservationStatus)
        {
            // The Bus type makes RailwayReserved acceptable alongside NoReservation. The railway
            // overload above accepts BusReserved instead.
            return _PassMenuConditionUtil.CheckReservationCondition(_PassMenuConditionUtil.ePassType.Bus, deterStatus, reservationStatus, busCommuterPassCondition.Condition.ReservationOperationFlg, busCommuterPassCondition.Condition.ReservationOperationType);
        }

        /// <summary>
        /// 継続情報チェック (通学)
        /// </summary>
        public static async Task<PassMenuConditionCheckResult> CheckContinueCondition(BusCommuterPassCondition busCommuterPassCondition, CheckPurchaseReservationStatusResult.eReservationStatus reservationStatus, bool isReadyToPayResult)
        {
            var properties = await GetCurrentBrivarenPassPropertiesAsync();
            // continueFlag is true only when ContinuePassType is the string "2", and a null
            // condition also yields false. It is passed as isStudentPass, which lets the
            // payment-method check pass with no credit card and no ready-to-pay result.
            var continueFlag = busCommuterPassCondition?.Condition?.ContinuePassType == "2";
            // ContinueTerm is only used to fill the day count into the error text for operation
            // type 2. ContactPassFlag narrows the accepted reservation statuses to NoReservation
            // alone.
            return _PassMenuConditionUtil.CheckContinueCondition(busCommuterPassCondition.Condition.ContinuedOperationFlg, busCommuterPassCondition.Condition.ContinuedOperationType, busCommuterPassCondition.Condition.ContinueTerm, properties, _PassMenuConditionUtil.ePassType.Bus, reservationStatus, busCommuterPassCondition.Condition.ContactPassFlag, isReadyToPayResult, continueFlag, false);
        }

        /// <summary>
        /// 継続情報チェック (通勤) RailwayCommuterPassCondition.
        /// </summary>
        public static async Task<PassMenuConditionCheckResult> CheckContinueCondition(RailwayCommuterPassCondition railwayCommuterPassCondition, CheckPurchaseReservationStatusResult.eReservationStatus reservationStatus, bool isReadyToPayResult)
        {
            var properties = await GetCurrentBrivarenPassPropertiesAsync();
            // Same rule as the bus overload: only the string "2" makes this true and turns off the
            // payment-method requirement.
            var continueFlag = railwayCommuterPassCondition?.Condition?.ContinuePassType == "2";
            return _PassMenuConditionUtil.CheckContinueCondition(railwayCommuterPassCondition.Condition.ContinuedOperationFlg, railwayCommuterPassCondition.Condition.ContinuedOperationType, railwayCommuterPassCondition.Condition.ContinueTerm, properties, _PassMenuConditionUtil.ePassType.Railway, reservationStatus, railwayCommuterPassCondition.Condition.ContactPassFlag, isReadyToPayResult, continueFlag, true);
        }

        /// <summary>
        /// 利用履歴条件チェック (通学)
        /// </summary>
        public static async Task<PassMenuConditionCheckResult> CheckHistoryCondition(BusCommuterPassCondition busCommuterPassCondition, CheckPurchaseReservationStatusResult.eReservationStatus reservationStatus, long usingFlag, bool isReadyToPayResult)
        {
            var properties = await GetCurrentBrivarenPassPropertiesAsync();
            // historyFlag follows the same rule as continueFlag: only HistoryPassType "2" exempts
            // the call from the payment-method check.
            var historyFlag = busCommuterPassCondition?.Condition?.HistoryPassType == "2";
            // usingFlag is forwarded unchanged, and any nonzero value blocks the usage-history
            // menu before payment is even checked.
            return _PassMenuConditionUtil.CheckHistoryCondition(busCommuterPassCondition.Condition.HistoryOperationFlg, busCommuterPassCondition.Condition.HistoryOperationType, properties, _PassMenuConditionUtil.ePassType.Bus, reservationStatus, busCommuterPassCondition.Condition.HistoryContactPassFlag, usingFlag, isReadyToPayResult, historyFlag, false);
        }

        /// <summary>
        /// 利用履歴条件チェック (通勤) RailwayCommuterPassCondition.
        /// </summary>
        public static async Task<PassMenuConditionCheckResult> CheckHistoryCondition(RailwayCommuterPassCondition railwayCommuterPassCondition, CheckPurchaseReservationStatusResult.eReservationStatus reservationStatus, long usingFlag, bool isReadyToPayResult)
        {
            var properties = await GetCurrentBrivarenPassPropertiesAsync();
            var historyFlag = railwayCommuterPassCondition?.Condition?.HistoryPassType == "2";
            // Railway keeps the station-stop check as the final step.
            return _PassMenuConditionUtil.CheckHistoryCondition(railwayCommuterPassCondition.Condition.HistoryOperationFlg, railwayCommuterPassCondition.Condition.HistoryOperationType, properties, _PassMenuConditionUtil.ePassType.Railway, reservationStatus, railwayCommuterPassCondition.Condition.HistoryContactPassFlag, usingFlag, isReadyToPayResult, historyFlag, true);
        }

        /// <summary>
        /// 区間変更条件チェック (通学)
        /// </summary>
        public static async Task<PassMenuConditionCheckResult> CheckChangeSectionCondition(BusCommuterPassCondition busCommuterPassCondition, CheckPurchaseReservationStatusResult.eReservationStatus reservationStatus, bool isReadyToPayResult)
        {
            var properties = await GetCurrentBrivarenPassPropertiesAsync();
            // Change-section has no student exemption, so payment is required whatever the pass
            // type, and any reservation status other than NoReservation fails.
            return _PassMenuConditionUtil.CheckChangeSectionCondition(busCommuterPassCondition.Condition.ChangeSectionOperationFlg, busCommuterPassCondition.Condition.ChangeSectionOperationType, properties, reservationStatus, isReadyToPayResult, false);
        }

        /// <summary>
        /// 区間変更条件チェック (通勤) RailwayCommuterPassCondition.
        /// </summary>
        public static async Task<PassMenuConditionCheckResult> CheckChangeSectionCondition(RailwayCommuterPassCondition railwayCommuterPassCondition, CheckPurchaseReservationStatusResult.eReservationStatus reservationStatus, bool isReadyToPayResult)
        {
            var properties = await GetCurrentBrivarenPassPropertiesAsync();
            return _PassMenuConditionUtil.CheckChangeSectionCondition(railwayCommuterPassCondition.Condition.ChangeSectionOperationFlg, railwayCommuterPassCondition.Condition.ChangeSectionOperationType, properties, reservationStatus, isReadyToPayResult, true);
        }

        /// <summary>
        /// 払い戻し条件チェック (通学) 
        /// </summary>
        public static async Task<PassMenuConditionCheckResult> CheckRefundCondition(BusCommuterPassCondition busCommuterPassCondition)
        {
            var properties = await GetCurrentBrivarenPassPropertiesAsync();
            // Refund takes no reservation or payment input, so only the refund flag decides for
            // bus passes, and the flag plus station-stop state decide for railway.
            return _PassMenuConditionUtil.CheckRefundCondition(busCommuterPassCondition.Condition.RefundOperationFlg, busCommuterPassCondition.Condition.RefundOperationType, properties, false);
        }

        /// <summary>
        /// 払い戻し条件チェック (通勤) RailwayCommuterPassCondition.
        /// </summary>
        public static async Task<PassMenuConditionCheckResult> CheckRefundCondition(RailwayCommuterPassCondition railwayCommuterPassCondition)
        {
            var properties = await GetCurrentBrivarenPassPropertiesAsync();
            return _PassMenuConditionUtil.CheckRefundCondition(railwayCommuterPassCondition.Condition.RefundOperationFlg, railwayCommuterPassCondition.Condition.RefundOperationType, properties, true);
        }

        /// <summary>
        /// 駅停止中、新幹線駅停止中チェック
        /// </summary>
        public static async Task<PassMenuConditionCheckResult> CheckPunchingState()
        {
            var properties = await GetCurrentBrivarenPassPropertiesAsync();
            // Checks station-stop state alone, without any pass condition. Null properties pass,
            // because the internal test compares each flag with true.
            return _PassMenuConditionUtil.CheckPunchingState(properties);
        }

        /// <summary>
        /// 決済手段がない (基本的には不発生)
        /// </summary>
        public static PassMenuConditionCheckResult CheckPaymentMethod(bool isReadyToPayResult, bool isStudentPass)
        {
            // Payment check on its own: student passes always succeed, and other passes need
            // AppState's HasCreditCard or a true isReadyToPayResult.
            return _PassMenuConditionUtil.CheckPaymentMethod_(isReadyToPayResult, isStudentPass);
        }

        /// <summary>
        /// Resolves the provider from the container on each call and asks it for the properties of
        /// the card id currently held in AppState.
        /// </summary>
        private static async Task<BRIVARENPassProperties> GetCurrentBrivarenPassPropertiesAsync()
        {
            var brivarenProvider = BRIVARENStandardDIContainer.Container.GetInstance<IPASMOProvider>();

            // The finally block makes Inactivate run whether the read succeeds or throws, so the
            // provider is released before the result or exception reaches the caller. Because
            // Inactivate is awaited, the result is only returned after inactivation finishes.
            try
            {
                return await brivarenProvider.GetBRIVARENPassPropertiesAsync(AppState.GetInstance().CurrentBRIVARENCardCid);
            }
            finally
            {
                await brivarenProvider.Inactivate();
            }
        }
    }

    /// <summary>
    /// メニューCondition チェックユーティリティ (内部実装用)
    /// </summary>
    internal static class _PassMenuConditionUtil
    {
        /// <summary>
        /// Selects which reservation status is tolerated besides NoReservation: Bus tolerates
        /// RailwayReserved and Railway tolerates BusReserved, except where a contact flag removes
        /// that allowance.
        /// </summary>
        internal enum ePassType
        {
            Railway = 0,
            Bus = 1,
        }

        /// <summary>
        /// 新設条件チェック (内部処理)
        /// </summary>
        internal static PassMenuConditionCheckResult CheckNewCondition(bool operationFlg, BRIVARENPassProperties properties, CheckPurchaseReservationStatusResult.eReservationStatus reservationStatus, bool isReadyToPayResult, bool isCheckPunchingState = true)
        {
            // NOTE: 他社予約がある場合
            if (reservationStatus != CheckPurchaseReservationStatusResult.eReservationStatus.NoReservation)
            {
                // Any reservation, including the opposite pass type's, blocks a new pass. Because
                // this runs first, a reserved card with no payment method reports the reservation
                // error, not the payment one.
                var errorMessageNewReservationCondition = ApplicationErrorCode.SchoolNewReservationCondition.MessageString();
                return new PassMenuConditionCheckResult() { Result = false, ErrorMessage = errorMessageNewReservationCondition };
            }

            // NOTE: 決済手段未登録
            if (!GetHasPaymentMethod_(isReadyToPayResult))
            {
                // Unlike continuation and history, a new pass has no student exemption here, so a
                // credit card or a ready-to-pay result is always required.
                var errorMessageNewPaymentMethod = ApplicationErrorCode.SchoolPass_NoPaymentMethod.MessageString();
                return new PassMenuConditionCheckResult() { Result = false, ErrorMessage = errorMessageNewPaymentMethod };
            }

            // NOTE: 新設フラグ
            if (!operationFlg)
            {
                // There is no operationType switch for new passes, so a false flag always gives
                // this single message.
                var errorMessageNewCondition = ApplicationErrorCode.NotImplemented_05020_000_02_OP.MessageString();
                return new PassMenuConditionCheckResult() { Result = false, ErrorMessage = errorMessageNewCondition };
            }

            // NOTE: 停止中チェック
            if (isCheckPunchingState)
            {
                // isCheckPunchingState defaults to true, so only callers passing false skip this
                // step. It runs last, so reservation, payment and flag errors take precedence over
                // a station stop.
                var punchingCheckResult = CheckPunchingState_(properties);
                if (!punchingCheckResult.Item1)
                {
                    return new PassMenuConditionCheckResult() { Result = false, ErrorMessage = punchingCheckResult.Item2 };
                }
            }

            return new PassMenuConditionCheckResult() { Result = true };
        }

        /// <summary>
        /// 予約条件チェック (内部処理)
        /// </summary>
        internal static PassMenuConditionCheckResult CheckReservationCondition(ePassType passType, CheckPurchaseReservationStatusResult.eSchoolPassReservationDeterStatus deterStatus, CheckPurchaseReservationStatusResult.eReservationStatus reservationStatus, bool operationFlg, long operationType)
        {
            // NOTE: 037予約判定で判定あり
            if (deterStatus == CheckPurchaseReservationStatusResult.eSchoolPassReservationDeterStatus.Deter)
            { 
                // A Deter status fails before the accepted-status list is built, so it outranks
                // every other reservation error.
                var errorGetPassInfoResult = ApplicationErrorCode.CheckSchoolPassReservationDeterFailed.MessageString();
                return new PassMenuConditionCheckResult() { Result = false, ErrorMessage = errorGetPassInfoResult };
            }

            // The accepted statuses are NoReservation plus the opposite type's reservation. For
            // example, passType Bus with BusReserved is not in {RailwayReserved, NoReservation},
            // so SchoolNewReservationCondition is returned.
            var reservationStatusList = new List<CheckPurchaseReservationStatusResult.eReservationStatus>(); 
            // NOTE: 037予約判定で判定なし
            if (passType == ePassType.Bus)
            {
                reservationStatusList.Add(CheckPurchaseReservationStatusResult.eReservationStatus.RailwayReserved);
            }
            else if (passType == ePassType.Railway)
            {
                reservationStatusList.Add(CheckPurchaseReservationStatusResult.eReservationStatus.BusReserved);
            }
            // NoReservation is accepted whatever the pass type. If passType matched neither
            // branch, it would be the only accepted status.
            reservationStatusList.Add(CheckPurchaseReservationStatusResult.eReservationStatus.NoReservation);
            if (!reservationStatusList.Contains(reservationStatus))
            {
                var errorMessageNewReservationCondition = ApplicationErrorCode.SchoolNewReservationCondition.MessageString();
                return new PassMenuConditionCheckResult() { Result = false, ErrorMessage = errorMessageNewReservationCondition };
            }

            // NOTE: 予約フラグ
            if (!operationFlg)
            {
                // This method does no payment or station-stop check, so the operation flag is the
                // last gate, and a false flag gives one fixed message regardless of operationType.
                var errorMessageReservationOperationCondition = ApplicationErrorCode.NotImplemented_05026_000_02_OP.MessageString();
                return new PassMenuConditionCheckResult() { Result = false, ErrorMessage = errorMessageReservationOperationCondition };
            }

            return new PassMenuConditionCheckResult() { Result = true };
        }

        /// <summary>
        /// 継続情報条件チェック (内部処理)
        /// </summary>
        internal static PassMenuConditionCheckResult CheckContinueCondition(bool operationFlg, long operationType, long continueTerm, BRIVARENPassProperties properties, ePassType passType, CheckPurchaseReservationStatusResult.eReservationStatus reservationStatus, bool contactPassFlag, bool isReadyToPayResult, bool isStudentPass, bool isCheckPunchingState = true)
        {
            // When contactPassFlag is true, neither branch adds a status, so the list holds only
            // NoReservation and any reservation at all fails. For example, Railway with
            // BusReserved passes this step when contactPassFlag is false and fails when it is
            // true.
            var reservationStatusList = new List<CheckPurchaseReservationStatusResult.eReservationStatus>(); 
            // NOTE: コンタクト継続の場合、継続判定はチェックしない
            if (passType == ePassType.Bus && !contactPassFlag)
            {
                reservationStatusList.Add(CheckPurchaseReservationStatusResult.eReservationStatus.RailwayReserved);
            }
            else if (passType == ePassType.Railway && !contactPassFlag)
            {
                reservationStatusList.Add(CheckPurchaseReservationStatusResult.eReservationStatus.BusReserved);
            }
            reservationStatusList.Add(CheckPurchaseReservationStatusResult.eReservationStatus.NoReservation);
            if (!reservationStatusList.Contains(reservationStatus))
            {
                var errorMessageNewReservationCondition = ApplicationErrorCode.SchoolNewReservationCondition.MessageString();
                return new PassMenuConditionCheckResult() { Result = false, ErrorMessage = errorMessageNewReservationCondition };
            }

            // NOTE: 決済手段未登録
            // NOTE: 通学継続の場合(パスタイプ = 2)は不発生とする
            if (!isStudentPass && !GetHasPaymentMethod_(isReadyToPayResult))
            {
                // isStudentPass skips this step entirely, and otherwise a credit card or
                // isReadyToPayResult is needed.
                var errorMessageContinuePaymentMethod = ApplicationErrorCode.SchoolPass_NoPaymentMethod.MessageString();
                return new PassMenuConditionCheckResult() { Result = false, ErrorMessage = errorMessageContinuePaymentMethod };
            }

            // NOTE: 継続フラグ
            if (!operationFlg)
            {
                // The message depends on operationType. Type 0 and any value outside 0–3 share the
                // no-control-information message.
                var errroMessageContinueCondition = "";
                switch (operationType)
                {
                    // 無効
                    case 0:
                        errroMessageContinueCondition = ApplicationErrorCode.SchoolPassErrorNoControlInformationFound.MessageString();
                        break;
                    // 有効
                    case 1:
                        errroMessageContinueCondition = ApplicationErrorCode.NotImplemented_05022_000_02_OP.MessageString();
                        break;
                    // 日数制限付き有効
                    case 2:
                        errroMessageContinueCondition = ApplicationErrorCode.NotImplemented_05023_000_02_OP.MessageString();
                        // The message's "_DAY_" placeholder is replaced with continueTerm in
                        // decimal form, so continueTerm 30 puts "30" into the text. If the text
                        // has no placeholder, Replace leaves it unchanged.
                        errroMessageContinueCondition = errroMessageContinueCondition.Replace("_DAY_", continueTerm.ToString());
                        break;
                    // 継続準備期間のみ有効
                    case 3:
                        errroMessageContinueCondition = ApplicationErrorCode.NotImplemented_05024_000_02_OP.MessageString();
                        break;
                    // 不明
                    default:
                        errroMessageContinueCondition = ApplicationErrorCode.SchoolPassErrorNoControlInformationFound.MessageString();
                        break;
                }
                return new PassMenuConditionCheckResult() { Result = false, ErrorMessage = errroMessageContinueCondition };
            }

            // NOTE: 停止中チェック
            if (isCheckPunchingState)
            {
                // The station-stop state is checked only after every rule based on the pass
                // condition has passed.
                var punchingCheckResult = CheckPunchingState_(properties);
                if (!punchingCheckResult.Item1)
                {
                    return new PassMenuConditionCheckResult() { Result = false, ErrorMessage = punchingCheckResult.Item2 };
                }
            }

            return new PassMenuConditionCheckResult() { Result = true };
        }

        /// <summary>
        /// 利用履歴条件チェック (内部処理)
        /// </summary>
        internal static PassMenuConditionCheckResult CheckHistoryCondition(bool operationFlg, long operationType, BRIVARENPassProperties properties, ePassType passType, CheckPurchaseReservationStatusResult.eReservationStatus reservationStatus, bool historyContactPassFlag, long usingFlag, bool isReadyToPayResult, bool isStudentPass, bool isCheckPunchingState = true)
        {
            // The list is built the same way as in CheckContinueCondition, but keyed on
            // historyContactPassFlag. When that flag is true, only NoReservation is accepted.
            var reservationStatusList = new List<CheckPurchaseReservationStatusResult.eReservationStatus>();
            // NOTE: コンタクト履歴の場合、予約判定はチェックしない
            if (passType == ePassType.Bus && !historyContactPassFlag)
            {
                reservationStatusList.Add(CheckPurchaseReservationStatusResult.eReservationStatus.RailwayReserved);
            }
            else if (passType == ePassType.Railway && !historyContactPassFlag)
            {
                reservationStatusList.Add(CheckPurchaseReservationStatusResult.eReservationStatus.BusReserved);
            }
            reservationStatusList.Add(CheckPurchaseReservationStatusResult.eReservationStatus.NoReservation);
            if (!reservationStatusList.Contains(reservationStatus))
            {
                var errorMessageNewReservationCondition = ApplicationErrorCode.SchoolNewReservationCondition.MessageString();
                return new PassMenuConditionCheckResult() { Result = false, ErrorMessage = errorMessageNewReservationCondition };
            }

            // NOTE: 継続利用中
            if (usingFlag != 0)
            {
                // This runs before the payment check, so a pass with a nonzero usingFlag reports
                // the in-progress error even without a payment method. Any nonzero value fails,
                // negative values included.
                var errorMessageHistoryDuringContinue = ApplicationErrorCode.SchoolPass_HistoryContinue_InProgress.MessageString();
                return new PassMenuConditionCheckResult() { Result = false, ErrorMessage = errorMessageHistoryDuringContinue };
            }

            // NOTE: 決済手段未登録
            // NOTE: 通学継続の場合(パスタイプ = 2)は不発生とする
            if (!isStudentPass && !GetHasPaymentMethod_(isReadyToPayResult))
            {
                // Student passes are exempt, matching the continuation rule.
                var errorMessageHistoryPaymentMethod = ApplicationErrorCode.SchoolPass_NoPaymentMethod.MessageString();
                return new PassMenuConditionCheckResult() { Result = false, ErrorMessage = errorMessageHistoryPaymentMethod };
            }

            // NOTE: 利用履歴フラグ
            if (!operationFlg)
            {
                var errorMessageUsageHistoryCondition = "";
                // Only types 1 and 2 have their own messages. Type 0, and anything else (for
                // example 3), gets the no-control-information message.
                switch (operationType)
                {
                    // 無効
                    case 0:
                        errorMessageUsageHistoryCondition = ApplicationErrorCode.SchoolPassErrorNoControlInformationFound.MessageString();
                        break;
                    // 有効
                    case 1:
                        errorMessageUsageHistoryCondition = ApplicationErrorCode.NotImplemented_05028_000_02_OP.MessageString();
                        break;
                    // 有効（一括・個別情報提示済み含む）
                    case 2:
                        errorMessageUsageHistoryCondition = ApplicationErrorCode.NotImplemented_05029_000_02_OP.MessageString();
                        break;
                    // 不明
                    default:
                        errorMessageUsageHistoryCondition = ApplicationErrorCode.SchoolPassErrorNoControlInformationFound.MessageString();
                        break;
                }
                return new PassMenuConditionCheckResult() { Result = false, ErrorMessage = errorMessageUsageHistoryCondition };
            }

            // NOTE: 停止中チェック
            if (isCheckPunchingState)
            {
                // The station-stop state is the final gate, and it is reached only when the
                // history flag is on.
                var punchingCheckResult = CheckPunchingState_(properties);
                if (!punchingCheckResult.Item1)
                {
                    return new PassMenuConditionCheckResult() { Result = false, ErrorMessage = punchingCheckResult.Item2 };
                }
            }

            return new PassMenuConditionCheckResult() { Result = true };
        }

        /// <summary>
        /// 区間変更条件チェック (内部処理)
        /// </summary>
        internal static PassMenuConditionCheckResult CheckChangeSectionCondition(bool operationFlg, long operationType, BRIVARENPassProperties properties, CheckPurchaseReservationStatusResult.eReservationStatus reservationStatus, bool isReadyToPayResult, bool isCheckPunchingState = true)
        {
            // NOTE: 他社予約がある場合
            if (reservationStatus != CheckPurchaseReservationStatusResult.eReservationStatus.NoReservation)
            {
                // This uses the same strict rule as new passes: only NoReservation passes, and the
                // opposite type's reservation is not tolerated.
                var errorMessageChangeSectionReservationCondition = ApplicationErrorCode.SchoolNewReservationCondition.MessageString();
                return new PassMenuConditionCheckResult() { Result = false, ErrorMessage = errorMessageChangeSectionReservationCondition };
            }

            // NOTE: 決済手段未登録
            if (!GetHasPaymentMethod_(isReadyToPayResult))
            {
                // There is no student exemption for section changes.
                var errorMessageChangeSectionReservationHistoryConidtion = ApplicationErrorCode.SchoolPass_NoPaymentMethod.MessageString();
                return new PassMenuConditionCheckResult() { Result = false, ErrorMessage = errorMessageChangeSectionReservationHistoryConidtion };
            }

            // NOTE: 区間変更フラグ
            if (!operationFlg)
            {
                var errorMessageChangeSectionCondition = "";
                // Types 1 to 4 each have their own message. Type 0 and any other value, for
                // example 5, give the no-control-information message.
                switch (operationType)
                {
                    // 無効
                    case 0:
                        errorMessageChangeSectionCondition = ApplicationErrorCode.SchoolPassErrorNoControlInformationFound.MessageString();
                        break;
                    // 有効
                    case 1:
                        errorMessageChangeSectionCondition = ApplicationErrorCode.NotImplemented_05033_000_02_OP.MessageString();
                        break;
                    // 継続起算日から３か月以内打項数制限付きで有効
                    case 2:
                        errorMessageChangeSectionCondition = ApplicationErrorCode.NotImplemented_05034_000_02_OP.MessageString();
                        break;
                    // 継続起算日から６か月以内で片道のみ有効
                    case 3:
                        errorMessageChangeSectionCondition = ApplicationErrorCode.NotImplemented_05035_000_02_OP.MessageString();
                        break;
                    // 継続起算日から任意の期間で片道のみ有効
                    case 4:
                        errorMessageChangeSectionCondition = ApplicationErrorCode.NotImplemented_05036_000_02_OP.MessageString();
                        break;
                    // 不明
                    default:
                        errorMessageChangeSectionCondition = ApplicationErrorCode.SchoolPassErrorNoControlInformationFound.MessageString();
                        break;
                }
                return new PassMenuConditionCheckResult() { Result = false, ErrorMessage = errorMessageChangeSectionCondition };
            }

            // NOTE: 停止中チェック
            if (isCheckPunchingState)
            {
                // The station-stop state is checked last, as in the other operation checks.
                var punchingCheckResult = CheckPunchingState_(properties);
                if (!punchingCheckResult.Item1)
                {
                    return new PassMenuConditionCheckResult() { Result = false, ErrorMessage = punchingCheckResult.Item2 };
                }
            }

            return new PassMenuConditionCheckResult() { Result = true };
        }

        /// <summary>
        /// 払い戻し条件チェック (内部処理)
        /// </summary>
        internal static PassMenuConditionCheckResult CheckRefundCondition(bool operationFlg, long operationType, BRIVARENPassProperties properties, bool isCheckPunchingState = true)
        {
            // NOTE: 払い戻しフラグ
            if (!operationFlg)
            {
                // Refund has no reservation or payment checks, so only this flag and the optional
                // station-stop state decide the result.
                var errorMessageRefund = "";
                switch (operationType)
                {
                    // 無効
                    case 0:
                        errorMessageRefund = ApplicationErrorCode.SchoolPassErrorNoControlInformationFound.MessageString();
                        break;
                    // 有効
                    case 1:
                        errorMessageRefund = ApplicationErrorCode.NotImplemented_05037_000_02_OP.MessageString();
                        break;
                    // 継続利用したものは払い戻し不可
                    case 2:
                        errorMessageRefund = ApplicationErrorCode.NotImplemented_05038_000_02_OP.MessageString();
                        break;
                    // 継続準備期間のみ有効
                    case 3:
                        errorMessageRefund = ApplicationErrorCode.NotImplemented_05035_000_02_OP.MessageString();
                        break;
                    // 不明
                    default:
                        errorMessageRefund = ApplicationErrorCode.SchoolPassErrorNoControlInformationFound.MessageString();
                        break;
                }
                return new PassMenuConditionCheckResult() { Result = false, ErrorMessage = errorMessageRefund };
            }

            // NOTE: 停止中チェック
            if (isCheckPunchingState)
            {
                // For refunds, this is the only check that uses the card properties.
                var punchingCheckResult = CheckPunchingState_(properties);
                if (!punchingCheckResult.Item1)
                {
                    return new PassMenuConditionCheckResult() { Result = false, ErrorMessage = punchingCheckResult.Item2 };
                }
            }

            return new PassMenuConditionCheckResult() { Result = true };
        }

        /// <summary>
        /// 駅停止中、新幹線駅停止中チェック
        /// </summary>
        internal static PassMenuConditionCheckResult CheckPunchingState(BRIVARENPassProperties properties)
        {
            // Wraps the tuple from CheckPunchingState_ in the result type, with Item2 becoming
            // ErrorMessage when Item1 is false.
            var punchingCheckResult = CheckPunchingState_(properties);
            if (!punchingCheckResult.Item1)
            {
                return new PassMenuConditionCheckResult() { Result = false, ErrorMessage = punchingCheckResult.Item2 };
            }
            return new PassMenuConditionCheckResult() { Result = true };
        }

        /// <summary>
        /// 駅停止中、新幹線駅停止中チェック (内部処理)
        /// </summary>
        private static Tuple<bool, string> CheckPunchingState_(BRIVARENPassProperties properties)
        {
            BRIVARENStandardLoggerUtil.Debug(nameof(PassMenuConditionUtil), "CheckPunchingState Start");
            // The whole properties object is serialized to JSON for the debug log on every call. A
            // null object serializes as "null".
            BRIVARENStandardLoggerUtil.Debug(nameof(PassMenuConditionUtil), $"BRIVARENPassProperties: {Newtonsoft.Json.JsonConvert.SerializeObject(properties)}");

            // Using ?. with == true makes null properties, or false flags, pass. IsInStation is
            // tested first, but both flags return the same SchoolPass_StationStop message, so the
            // order only changes which branch logs.
            if (properties?.IsInStation == true)
            {
                BRIVARENStandardLoggerUtil.Debug(nameof(PassMenuConditionUtil), $"CheckPunchingState: NG {ApplicationErrorCode.SchoolPass_StationStop.MessageString()}");
                return new Tuple<bool, string> (false, ApplicationErrorCode.SchoolPass_StationStop.MessageString());
            }
            else if (properties?.IsInBulletTrainStation == true)
            {
                BRIVARENStandardLoggerUtil.Debug(nameof(PassMenuConditionUtil), $"CheckPunchingState: NG {ApplicationErrorCode.SchoolPass_StationStop.MessageString()}");
                return new Tuple<bool, string> (false, ApplicationErrorCode.SchoolPass_StationStop.MessageString());
            }

            BRIVARENStandardLoggerUtil.Debug(nameof(PassMenuConditionUtil), "CheckPunchingState: OK");
            // Callers read Item2 only when Item1 is false, so the empty string here is never
            // shown.
            return new Tuple<bool, string> (true, "");
        }

        /// <summary>
        /// 決済手段確認 (共通処理)
        /// </summary>
        private static bool GetHasPaymentMethod_(bool isReadyToPayResult)
        {
            // Either source is enough. The result is false only when HasCreditCard is false and
            // isReadyToPayResult is false.
            return AppState.GetInstance().HasCreditCard || isReadyToPayResult;
        }

        /// <summary>
        /// 決済手段確認 (Checkチェック用)
        /// </summary>
        internal static PassMenuConditionCheckResult CheckPaymentMethod_(bool isReadyToPayResult, bool isStudentPass)
        {
            // Student passes are exempt; the rule is the same one used inside the continuation and
            // history checks.
            if (!isStudentPass && !GetHasPaymentMethod_(isReadyToPayResult))
            {
                var errorMessageNewPaymentMethod = ApplicationErrorCode.SchoolPass_NoPaymentMethod.MessageString();
                return new PassMenuConditionCheckResult() { Result = false, ErrorMessage = errorMessageNewPaymentMethod };
            }

            return new PassMenuConditionCheckResult() { Result = true };
        }
    }
}

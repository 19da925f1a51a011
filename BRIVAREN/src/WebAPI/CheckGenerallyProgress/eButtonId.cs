namespace BRIVAREN.WebAPI.CheckGenerallyProgress
{
    /// <summary>
    /// 画面名称
    /// </summary>
    public enum eButtonId
    {
        /// <summary>【CM】すべて復旧</summary>
        CMRecovery = 0,

        /// <summary>【MM】個人情報メンテ</summary>
        MMPersonalInformation,

        /// <summary>【MM】機器情報メンテ</summary>
        MMDeviceInformation,

        /// <summary>【MM】PASMOパスワードメンテ</summary>
        MMFenranorPassword,

        /// <summary>【MM】クレジットカード情報メンテ</summary>
        MMCreditCard,

        /// <summary>【MM】メールアドレスメンテ</summary>
        MMMailSettings,

        /// <summary>【MM】PASMOカード名称メンテ</summary>
        MMFenranorCardName,

        /// <summary>【MM】エキナカ情報利用設定</summary>
        MMSfUseSettings,

        /// <summary>【MM】改札入出場アラート設定</summary>
        MMGateBeepSettings,

        /// <summary>【MM】PASMOカード削除</summary>
        MMDeleteCard,

        /// <summary>【SF】Pay- チャージ</summary>
        SFPayCharge,

        /// <summary>【SF】クレジットカードお支払いチャージ</summary>
        SFCreditCharge,

        /// <summary>【SF】オートチャージ設定</summary>
        SFAutoCharge,

        /// <summary>【SF】差額精算</summary>
        SFSettlement,

        /// <summary>【TK】定期券復旧（購入払戻処理再送）</summary>
        TKPurchaseRefund,

        /// <summary>【BTK】バス定期券復旧（購入払戻処理再送）</summary>
        BTKPurchaseRefund,

        /// <summary>【MM】端末機種変更</summary>
        MMDeviceModelChange,

        /// <summary>認証チケット更新のみ</summary>
        OnlyAuthTicketUpdate,

        // Buttons of the app's newer screens: own values, so that the name sent to the server (Enum.GetName) stays the one the screen gave.
        PassRecovery,
        ExecRecovery,
        PersonalInformation,
        DeviceInformation,
        Password,
        MailSettings,
        BrivarenNameChange,
        MobilSf,
        GateBeepSetting,
        DeleteCard,
        AutoCharge,
        CreditCardCharge,
        PointChargeRecovery,
        CardSelect,
        CardRegistration,
        CreditCardInformationChangeConfirm,
        RecoveryCreditCard,
        RailwayCommuterPass,
        PurchaseCommuterPass,
        Railway,
        BusCommuterPass,
        PurchaseCommuterPassBus,
        Bus,
        IdiRecoveryMefare
    }
}

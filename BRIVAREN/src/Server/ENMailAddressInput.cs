/*
 * Defines the form fields posted for the email linking input (EN) screen and the object built from
 * the server's reply. The request fields are sent under their FormParam names, and the response
 * keeps only the ID of the next screen, read from TargetDataContents.
 */
using BRIVAREN.Helper.Form;
using BRIVAREN.Response;

namespace BRIVAREN.Server
{
    //メール連携入力（EN）リクエストデータ
    public class ENMailAddressInputRequestData
    {
        /// <summary>
        /// Starts as "NEXT", so this form parameter is sent with that value unless a caller
        /// overwrites it.
        /// </summary>
        [FormParam(Name = "NEXT")] 
        public string NEXT = "NEXT";

        //申込共通変数格納先
        [FormParam(Name = "baseVariable")] 
        public string baseVariable;
        
        //入力：メールアドレス
        [FormParam(Name = "EN_MailAddress1")] 
        public string EN_MailAddress1;

        //入力：暗号化UUID
        [FormParam(Name = "EN_EncryptUUID")] 
        public string EN_EncryptUUID;

        //入力：リクエスト種別
        [FormParam(Name = "EN_RequestType")] 
        public int EN_RequestType;

        //入力：暗号化IDｍ
        [FormParam(Name = "EN_EncryptIdm")] 
        public string EN_EncryptIdm;

    }

    // メール連携入力（EN）レスポンスデータ
    public class ENMailAddressInputResponseData
    {
        public string CM_ScreenID;

        /// <summary>
        /// If the CM_ScreenID entry or its Text is null, the result holds an empty string rather
        /// than null, so callers always get a string back.
        /// </summary>
        public static ENMailAddressInputResponseData FromTargetDataContents(TargetDataContents contents) =>
            new()
            {
                //次画面遷移先のScreenID
                CM_ScreenID = contents["CM_ScreenID"]?.Text ?? ""
            };
    }

}

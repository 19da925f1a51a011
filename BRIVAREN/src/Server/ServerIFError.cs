namespace BRIVAREN.Server
{
    using System.Net.Http;

    //
    // サーバー通信におけるErrorオブジェクト
    //
    public enum ServerIFError
    {
        /// <summary>
        /// 正しくない URL です
        /// </summary>
        MalformedURL,

        /// <summary>
        /// データがからっぽです 
        /// </summary>
        EmptyResponseData,

        /// <summary>
        /// 予期しないデータが返却されました 
        /// </summary>
        UnexpectedResponseType,

        /// <summary>
        /// 予期しない画面IDが渡されました 
        /// </summary>
        UnexpectedScreenID,

        /// <summary>
        /// データ内容のフォーマットが正しくありません 
        /// </summary>
        InvalidDataContents
    }
}

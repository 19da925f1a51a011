namespace AlnoTec.Services
{
    /// <summary>
    /// 口座情報変更（リアルタイム口座）のリクエスト情報です。
    /// </summary>
    public class ModifyAccountInstantRequest : RegistAccountInstantRequest
    {
    }
}

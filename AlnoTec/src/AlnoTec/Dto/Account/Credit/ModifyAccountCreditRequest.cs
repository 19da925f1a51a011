namespace AlnoTec.Services {
  /// <summary>
  /// 口座情報変更（クレジット口座）のリクエスト情報です。
  /// </summary>
  public class ModifyAccountCreditRequest : RegistAccountCreditRequest {
  }
}

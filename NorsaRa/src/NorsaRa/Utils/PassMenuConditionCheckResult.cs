namespace NorsaRa.Utils;

/// <summary>
/// パスメニュー条件チェック結果のクラス
/// </summary>
public class PassMenuConditionCheckResult
{
  /// <summary>
  /// 結果が正常かどうか
  /// </summary>
  public bool Result { get; set; }

  /// <summary>
  /// エラーメッセージ
  /// </summary>
  public string ErrorMessage { get; set; }
}

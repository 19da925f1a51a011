/*
 * Turns a CafisResult into either a normal return or one thrown exception. A successful result
 * returns at once. Otherwise the DevelopmentMessage string is used as the error code and checked
 * against eight fixed code lists in a set order. The first list that holds the code picks the
 * localized message resource and the exception type. Only internal codes raise
 * CAFISErrorNeedRebootException; every other listed code, and any code in no list, raises
 * CAFISErrorDialogException. The message is built by formatting the code into the resource string,
 * so the code reaches the user.
 */
namespace NorsaRa.Utils;

/// <summary>
/// CAFIS例外に関するユーティリティ
/// </summary>
public static class CAFISErrorUtil
{
  // 内部エラーのエラーコードのリスト
  private static readonly List<string> InternalErrorCodeList = new List<string>
  {
    "E200003", "E200004", "E200005", "E200006", "E200007", "E200008", "E200009", "E200010", "E200099"
  };

  // 再決済可能なエラーコードのリスト
  private static readonly List<string> CanRetryErrorCodeList = new List<string>
  {
    "E500011", "E530003", "E500099", "E510099", "E520099", "E530099", "E520003", "E100005", "E100006", "E500098",
    "E510098", "E530098"
  };

  // 再決済不能なエラーコードのリスト
  private static readonly List<string> CanNotRetryErrorCodeList = new List<string>
  {
    "E000001", "E000002", "E000003", "E000004", "E110003", "E110004", "E110005", "E110006", "E110009", "E110010",
    "E110011", "E110012", "E110014", "E110015", "E110016", "E110017", "E110018", "E110019", "E110020", "E110021",
    "E110022", "E110023", "E110024", "E110025", "E510005", "E500001", "E500002", "E500003", "E500004", "E500005",
    "E500006", "E500007", "E500008", "E500009", "E500010", "E500012", "E510004", "E520001", "E100001", "E100002",
    "E100004", "E510001", "E530001", "E100099", "E110099", "E530002", "E520002", "E100098", "E110001", "E110002",
    "E110007", "E110008", "E510097"
  };

  // カード属性取得エラーコードのリスト
  private static readonly List<string> CardAttributeErrorCodeList = new List<string>
  {
    "E110013"
  };

  // カード登録エラーコードのリスト
  private static readonly List<string> CardRegistrationErrorCodeList = new List<string>
  {
    "E510002"
  };

  // 3Dセキュア認証エラーコードのリスト
  private static readonly List<string> ThreeDSecureErrorCodeList = new List<string>
  {
    "E510006"
  };

  // 銀行とのカード登録エラーコードのリスト
  private static readonly List<string> CardRegistrationBankErrorCodeList = new List<string>
  {
    "E520002"
  };

  // 3Dセキュア認証のキャンセルエラーコードのリスト
  private static readonly List<string> ThreeDeeSecureCancelCodeList = new List<string>
  {
    "E200011"
  };

  /// <summary>
  /// CAFIS例外を判定してPASMO例外を作成する
  /// </summary>
  /// <param name="cafisResult">CAFIS結果オブジェクト</param>
  public static void ThrowIfErrorWithCafisResult(AlnoTec.Services.CafisResult cafisResult)
  {
    // 結果がOKならreturn
    if (cafisResult.Result)
    {
      // A successful result ends here, so DevelopmentMessage is never read for it.
      return;
    }

    // Matching against the lists is exact and ordinal, because List<string>.Contains uses default
    // string equality. A code with extra spaces or different letter case, or a null
    // DevelopmentMessage, matches no list and reaches the generic fallback at the end.
    var errorCode = cafisResult.DevelopmentMessage;

    // 内部エラーコードリストに含まれていたら内部エラー
    if (InternalErrorCodeList.Contains(errorCode))
    {
      // This is the only branch that uses the reboot exception type. The code is passed as the
      // single format argument to the resource text, and the second constructor argument is an
      // empty string here as in every branch.
      throw new BRIVAREN.Exception.CAFISErrorNeedRebootException(
        string.Format(Android.App.Application.Context.GetString(Resource.String.cafis_error_internal), errorCode), "");
    }

    // 再決済可能エラーコードリストに含まれていたら再決済可能エラー
    if (CanRetryErrorCodeList.Contains(errorCode))
    {
      // The branches are tested in this fixed order and each one throws, so a code present in more
      // than one list gets the message of the earliest list that holds it.
      throw new BRIVAREN.Exception.CAFISErrorDialogException(
        string.Format(Android.App.Application.Context.GetString(Resource.String.cafis_error_can_re_try), errorCode),
        "");
    }

    // 再決済不可能エラーコードリストに含まれていたら再決済不能エラー
    if (CanNotRetryErrorCodeList.Contains(errorCode))
    {
      throw new BRIVAREN.Exception.CAFISErrorDialogException(
        string.Format(Android.App.Application.Context.GetString(Resource.String.cafis_error_can_not_re_try), errorCode),
        "");
    }

    // カード属性取得エラーコードリストに含まれていたらカード属性取得エラー
    if (CardAttributeErrorCodeList.Contains(errorCode))
    {
      throw new BRIVAREN.Exception.CAFISErrorDialogException(
        string.Format(Android.App.Application.Context.GetString(Resource.String.cafis_error_card_attribute), errorCode),
        "");
    }

    // カード登録エラーコードリストに含まれていたらカード登録エラー
    if (CardRegistrationErrorCodeList.Contains(errorCode))
    {
      throw new BRIVAREN.Exception.CAFISErrorDialogException(
        string.Format(
          Android.App.Application.Context.GetString(Resource.String.cafis_error_card_registration_error), errorCode),
        "");
    }

    // 3Dセキュア認証エラーコードリストに含まれていたら3Dセキュア認証エラー
    if (ThreeDSecureErrorCodeList.Contains(errorCode))
    {
      throw new BRIVAREN.Exception.CAFISErrorDialogException(
        string.Format(Android.App.Application.Context.GetString(Resource.String.cafis_error_3d_secure_error), errorCode),
        "");
    }

    // 銀行とのカード登録エラーコードリストに含まれていたら銀行とのカード登録エラー
    if (CardRegistrationBankErrorCodeList.Contains(errorCode))
    {
      throw new BRIVAREN.Exception.CAFISErrorDialogException(
        string.Format(
          Android.App.Application.Context.GetString(Resource.String.cafis_error_card_registration_bank_error),
            errorCode), "");
    }

    // 3Dセキュア認証のキャンセルエラーコードリストに含まれていたら3Dセキュア認証のキャンセルエラー
    if (ThreeDeeSecureCancelCodeList.Contains(errorCode))
    {
      throw new BRIVAREN.Exception.CAFISErrorDialogException(
        string.Format(Android.App.Application.Context.GetString(Resource.String.cafis_error_3d_secure_cancel),
          errorCode), "");
    }

    // Fallback for any code in no list. The generic process-error text is shown without the code,
    // since no format argument is passed.
    throw new BRIVAREN.Exception.CAFISErrorDialogException(
      Android.App.Application.Context.GetString(Resource.String.cafis_error_process), "");
  }
}

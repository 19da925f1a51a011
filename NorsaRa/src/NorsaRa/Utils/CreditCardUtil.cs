/*
 * Formats card data for display. It masks card numbers down to their last four characters,
 * rearranges four-character expiry strings into a "20xx/yy" form, and maps a card number to a
 * brand logo resource id through ParseCreditCardType.
 */
using System;
using AndroidX.AppCompat.App;
using BRIVAREN.Constants;

namespace NorsaRa.Utils;

/// <summary>
/// クレジットカードに関するユーティリティ
/// </summary>
public static class CreditCardUtil
{
  /// <summary>
  /// クレジットカード番号をマスクした文字列を返す
  /// </summary>
  /// <param name="cardNumber">クレジットカード番</param>
  /// <returns>マスクされたクレジットカード番</returns>
  public static string ToMaskedNumber(string cardNumber)
  {
    // Strings shorter than four characters are returned unmasked, and a null cardNumber throws at
    // .Length. Longer input always gets exactly twelve asterisks whatever its length, so
    // "4111111111111111" becomes "************1111".
    if (cardNumber.Length < 4)
    {
      return cardNumber;
    }
    
    var lastFourDigits = cardNumber.Substring(cardNumber.Length - 4);
    
    return "************" + lastFourDigits;
  }

  /// <summary>
  /// クレジットカード番号をマスクした文字列を返す
  /// </summary>
  /// <param name="cardNumber">クレジットカード番</param>
  /// <returns>マスクされたクレジットカード番</returns>
  public static string ToMaskedNumberForGetPassResponse(this string cardNumber)
  {
    // There is no length check and nothing is cut off: the whole trimmed input follows the twelve
    // asterisks, so " 1234 " becomes "************1234".
    return "************" + cardNumber.Trim();
  }

  /// <summary>
  /// クレジットカード番号をマスクした文字列を返す
  /// </summary>
  /// <param name="cardNumber">クレジットカード番</param>
  /// <returns>マスクされたクレジットカード番</returns>
  public static string ToMaskedNumberShort(string cardNumber)
  {
    if (cardNumber.Length < 4)
    {
      return cardNumber;
    }
    
    var lastFourDigits = cardNumber.Substring(cardNumber.Length - 4);
    
    // Four-asterisk variant of ToMaskedNumber: "4111111111111111" gives "****1111".
    return "****" + lastFourDigits;
  }

  /// <summary>
  /// クレジットカードの有効期限を整形して返す。
  /// 整形フォーマットは「yyyyMM」
  /// </summary>
  /// <param name="expiryDate">クレジットカードの有効期限（MMYYの4桁）</param>
  /// <returns>整形されたクレジットカードの有効期限</returns>
  public static string FormatExpiryDateYYYY_MM(string expiryDate)
  {
    // 4桁以外の場合は処理終了
    if (expiryDate.Length != 4)
    {
      return expiryDate;
    }
        
    // The last two characters go after "20" and the first two go after the slash, so "1225"
    // becomes "2025/12". Input that is not exactly four characters is returned unchanged.
    var month = expiryDate.Substring(expiryDate.Length - 2);
    var year = expiryDate.Substring(0, 2);
    
    return "20" + month + "/" + year;
  }

    /// <summary>
    /// クレジットカードの有効期限を整形して返す。
    /// 整形フォーマットも引数のまま。「YYMM」
    /// </summary>
    /// <param name="goodThru">クレジットカードの有効期限（YYMMの4桁）</param>
    /// <returns>整形されたクレジットカードの有効期限</returns>
    public static string FormatGoodThruYYYY_MM(string goodThru)
    {
        // 4桁以外の場合は処理終了
        if (goodThru.Length != 4)
        {
            return goodThru;
        }
        // This is the opposite split to FormatExpiryDateYYYY_MM: the first two characters go after
        // "20", so "2512" becomes "2025/12".
        var month = goodThru.Substring(0,2);
        var year      = goodThru.Substring(goodThru.Length - 2);
        return "20" + month + "/" + year;
    }

  /// <summary>
  /// クレジットカードのリソースを取得する
  /// </summary>
  /// <param name="cardNumber">クレジットカード番号</param>
  /// <returns></returns>
  public static int GetCreditCardResouce(string cardNumber)
  {
    // Any brand not matched in the switch, including an unrecognized number, gets
    // default_card_logo.
    var brand = cardNumber.ParseCreditCardType();
    switch (brand)
    {
      case CreditCardNetwork.VISA:
        return Resource.Mipmap.visa_card_logo;
      case CreditCardNetwork.JCB:
        return Resource.Mipmap.jcb_card_logo;
      case CreditCardNetwork.JMB:
        return Resource.Mipmap.jmb_card_logo;
      case CreditCardNetwork.AMEX:
        return Resource.Mipmap.amex_card_logo;
      case CreditCardNetwork.MASTER:
        return Resource.Mipmap.master_card_logo;
      default:
        return Resource.Mipmap.default_card_logo;
    }
  }

}

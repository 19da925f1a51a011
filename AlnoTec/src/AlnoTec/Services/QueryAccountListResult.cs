/*
 * Maps an account list query DTO to a QueryAccountListResult. Each returned account record goes
 * through QueryAccountMethodInfo, and the list stays null when the DTO has none.
 */
using System.Linq;
using System.Collections.Generic;
using Android.OS;
using JP.Fenmevan.Sppay.Sdk.Enums;
using JP.Fenmevan.Sppay.Sdk.Dto.Account;

namespace AlnoTec.Services
{
    // アカウント情報一覧参照を定義したクラス
    public class QueryAccountListResult : AccountResultBase
    {
        // 検索結果
        public List<QueryAccountMethodInfo> SearchResult { get; set; }

        // アカウント情報一覧参照を初期化する
        public QueryAccountListResult() : base()
        {

        }
        // 引数のアカウント情報一覧参照を用いて初期化を行う
        // resultDto アカウント情報 一覧結果 Dto
        public QueryAccountListResult(JP.Fenmevan.Sppay.Sdk.Dto.Account.CSPAccountQueryListResultDto resultDto) : base(resultDto)
        {
            //  検索結果
            if (resultDto.AccountMethodInfo != null)
            {
                // ToList builds a new list with one wrapper per DTO entry, in the same order. An
                // empty source gives an empty list, not null.
                SearchResult = resultDto.AccountMethodInfo.Select(x => new QueryAccountMethodInfo(x)).ToList();
            }
        }
    }
}

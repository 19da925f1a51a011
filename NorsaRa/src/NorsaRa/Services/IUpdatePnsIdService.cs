using System.Collections.Generic;
using System.Threading.Tasks;

namespace NorsaRa.Services
{
    /// <summary>
    /// PNS付与サービス
    /// </summary>
    public interface IUpdatePnsIdService
    {
        /// <summary>
        /// PNS再取得判定
        /// </summary>
        /// <param name="isAppInitialize">アプリ起動判定</param>
        /// <param name="newIdmList">読み取り情報で作成したIDmリスト</param>
        bool JudgeNeedUpdatePnsId(bool isAppInitialize, List<string> newIdmList);

        /// <summary>
        /// PNS取得
        /// </summary>
        /// <param name="idmList">読み取り情報で作成したIDmリスト</param>
        Task UpdatePnsIdAsync(List<string> idmList);
    }
}

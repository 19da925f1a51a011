using System;
using System.Reactive;

namespace MFCBindingLibrary.Models
{
    /// <summary>
    /// インタフェース - カード情報
    /// </summary>
    public interface ICard
    {
        /// <summary>
        /// カード情報
        /// </summary>
        ICardInfo CardInfo { get; }

        /// <summary>
        /// 決済処理
        /// </summary>
        /// <param name="linkageData">連携データ</param>
        IObservable<Unit> Access(string linkageData);

        /// <summary>
        /// 削除処理
        /// </summary>
        /// <param name="linkageData">連携データ</param>
        IObservable<Unit> Delete(string linkageData);
    }
}

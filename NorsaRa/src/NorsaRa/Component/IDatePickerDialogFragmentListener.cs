using System;

namespace NorsaRa.Component
{
    /// <summary>
    /// 日付選択ダイアログリスナインターフェース
    /// </summary>
	public interface IDatePickerDialogFragmentListener
	{
        /// <summary>
        /// 開始日取得
        /// </summary>
        /// <returns>開始日</returns>
		DateTime? GetFromDate();

        /// <summary>
        /// 終了日取得
        /// </summary>
        /// <returns>終了日</returns>
		DateTime? GetToDate();

        /// <summary>
        /// 選択日取得
        /// </summary>
        /// <returns>選択日</returns>
		DateTime? GetCurrentDate();

        /// <summary>
        /// 決定イベント
        /// </summary>
        /// <param name="selectDate">選択日</param>
		void DatePickerDialogFragmentOnDateSet(DateTime selectDate);
	}
}

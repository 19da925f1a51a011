namespace NorsaRa.Component
{
    /// <summary>
    /// 年月選択ダイアログリスナインターフェース
    /// </summary>
	public interface IYearMonthSelectDialogFragmentListener
	{
        /// <summary>
        /// 開始年取得
        /// </summary>
        /// <returns>開始年</returns>
		int GetFromYear();

        /// <summary>
        /// 終了年取得
        /// </summary>
        /// <returns>終了年</returns>
		int GetToYear();

        // 取得：現在年月
        string GetCurrentYearMonth();

        /// <summary>
        /// 決定イベント
        /// </summary>
        /// <param name="selectYearMonth">選択年月</param>
		void YearMonthSelectDialogFragmentOnDateSet(string selectYearMonth);
	}
}

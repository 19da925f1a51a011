/*
 * A dialog fragment that shows the platform date picker, takes its start date and bounds from the
 * hosting activity, and reports the picked date back to it. Both OnCreateDialog and OnDateSet cast
 * Activity to IDatePickerDialogFragmentListener, so a host that does not implement it causes an
 * InvalidCastException. Dates reach the picker as zero-based months and as Unix milliseconds.
 */
using System;

using Android.App;
using Android.OS;
using Android.Widget;

using AndroidX.Fragment.App;

namespace NorsaRa.Component
{
	/// <summary>
	/// 日付選択ダイアログのFragment
	/// </summary>
	public  class DatePickerDialogFragment : AndroidX.Fragment.App.DialogFragment, Android.App.DatePickerDialog.IOnDateSetListener 
	{


		/// <summary>
		/// DateSetリスナ
		/// </summary>
		/// <param name="view">DatePicker</param>
		/// <param name="year">年</param>
		/// <param name="month">月</param>
		/// <param name="dayOfMonth">日</param>
		public void OnDateSet(DatePicker view, int year, int month, int dayOfMonth)
		{
			IDatePickerDialogFragmentListener parentActivity = (IDatePickerDialogFragmentListener)this.Activity;
			// The picker reports zero-based months, so March arrives as 2 and becomes month 3
			// here.
			DateTime setTime = new DateTime(year, month + 1, dayOfMonth);
			parentActivity.DatePickerDialogFragmentOnDateSet(setTime);
		}

		/// <summary>
		/// Create
		/// </summary>
		/// <param name="savedInstanceState">状態保存</param>
		/// <returns></returns>
		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			IDatePickerDialogFragmentListener parentActivity = (IDatePickerDialogFragmentListener)this.Activity;
			DateTime? start = parentActivity.GetFromDate();
			DateTime? end = parentActivity.GetToDate();


			// If the host gives no current date, the picker opens on today.
			DateTime viewDate = parentActivity.GetCurrentDate()  ?? DateTime.Now;

			// Month - 1 converts to the picker's zero-based month, so a July date passes 6.
			DatePickerDialog picker = new DatePickerDialog(this.Activity, this, viewDate.Year, viewDate.Month - 1, viewDate.Day);



			//引数で渡された最小日付の指定をする
			if (start.HasValue)
			{
				// MinDate takes Unix milliseconds, so the start date goes through the converter
				// below.
				picker.DatePicker.MinDate = DateTimeToUnixTimeMilliseconds(start.Value);
			}
			else
			{
				//指定が無い場合はデフォルトを1900年1月1日にする
				picker.DatePicker.MinDate = DateTimeToUnixTimeMilliseconds(new DateTime(1900, 1, 1));
			}

			//引数で渡された最大日付の指定をする
			if (end.HasValue)
			{
				// With no end date, MaxDate keeps the picker's own default.
				picker.DatePicker.MaxDate = DateTimeToUnixTimeMilliseconds(end.Value);
			}
			return picker;
		}

		/// <summary>
		/// DateTimeをUnixTimeに変換する
		/// </summary>
		/// <param name="dateTime">日付</param>
		/// <returns>変換後UnixTime</returns>
		public long DateTimeToUnixTimeMilliseconds(DateTime dateTime)
		{
			// For a Local or Unspecified DateTime the local offset is used, and for a Utc one the
			// offset is zero, so midnight dates become local midnight in milliseconds.
			DateTimeOffset dto = new DateTimeOffset(dateTime);
			return dto.ToUnixTimeMilliseconds();
		}
	}
}

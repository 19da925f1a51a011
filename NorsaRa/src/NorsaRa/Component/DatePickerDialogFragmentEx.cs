using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;

using AndroidX.Fragment.App;

namespace NorsaRa.Component
{
	/// <summary>
	/// 日付選択ダイアログのFragment（RequestCode付き）
	/// </summary>
	public  class DatePickerDialogFragmentEx : AndroidX.Fragment.App.DialogFragment, Android.App.DatePickerDialog.IOnDateSetListener
	{
		/// <summary>
		/// DatePikerのインターフェース
		/// </summary>
		public interface IDatePickerDialogExFragmentListener
		{
			/// <summary>
			/// requestCode tells apart several pickers opened by one activity.
			/// </summary>
			void DatePickerDialogFragmentOnDateSet(DateTime selectDate, int requestCode);
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public DatePickerDialogFragmentEx()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="from">From</param>
		/// <param name="to">To</param>
		/// <param name="current">Now</param>
		/// <param name="requestCode">返却するRequestCodeはActivtyから指定をしてもらう</param>
		/// <returns></returns>
		public static DatePickerDialogFragmentEx NewInstance(DateTime? from, DateTime? to, DateTime? current, int requestCode)
		{
			// On re-creation the framework builds the fragment with the public constructor and
			// restores Arguments itself, so Arguments is still filled.
			DatePickerDialogFragmentEx fragment = new DatePickerDialogFragmentEx();

			// 渡したい内容をbundleに詰める
			var args = new Bundle();
			// Dates go in as culture-formatted text, with "" for null; TryParse below then fails
			// and falls back to the default.
			args.PutString(DialogArgsKey.From, from?.ToString() ?? "");
			args.PutString(DialogArgsKey.To, to?.ToString() ?? "");
			args.PutString(DialogArgsKey.Current, current?.ToString() ?? "");

			args.PutInt(DialogArgsKey.RequestCode, requestCode);
			fragment.Arguments = args;
			return fragment;
		}

		/// <summary>
		/// DialogのArgsで使用するKey項目
		/// </summary>
		private static class DialogArgsKey
		{
			// Activtyのrequestcode を引き取る
			public const string RequestCode = "RequestCode";

			// 入力可能最小値
			public const string From = "From";
			// 入力可能最大値
			public const string To = "To";
			// 初期設定値
			public const string Current = "Current";
		}


		/// <summary>
		/// ダイアログ生成
		/// </summary>
		/// <param name="savedInstanceState"></param>
		/// <returns></returns>
		public override Dialog OnCreateDialog(Bundle savedInstanceState)
		{
			DateTime viewDate;
			// A parse failure in the current culture counts the same as no value.
			bool viewDateExist = DateTime.TryParse(Arguments.GetString(DialogArgsKey.Current, ""), out viewDate);
			DateTime start;
			bool startExist = DateTime.TryParse(Arguments.GetString(DialogArgsKey.From, ""), out start);
			DateTime end;
			bool endExist = DateTime.TryParse(Arguments.GetString(DialogArgsKey.To, ""), out end);
			// The fallbacks are now for the shown date and 1900-01-01 for the minimum; a missing
			// maximum sets nothing.
			if (viewDateExist == false) { viewDate = DateTime.Now; }
			if (startExist == false) { start = new DateTime(1900, 1, 1); }

			// The month is 0-based for DatePickerDialog, so December goes in as 11.
			DatePickerDialog picker = new DatePickerDialog(this.Activity, this, viewDate.Year, viewDate.Month - 1, viewDate.Day);
			picker.DatePicker.MinDate = DateTimeToUnixTimeMilliseconds(start);
			if (endExist)
			{
				picker.DatePicker.MaxDate = DateTimeToUnixTimeMilliseconds(end);
			}
			return picker;
		}

		/// <summary>
		/// DateSetリスナ
		/// </summary>
		/// <param name="view">DatePicker</param>
		/// <param name="year">年</param>
		/// <param name="month">月</param>
		/// <param name="dayOfMonth">日</param>
		public void OnDateSet(DatePicker view, int year, int month, int dayOfMonth)
		{
			// The host activity must implement IDatePickerDialogExFragmentListener, or this cast
			// throws.
			IDatePickerDialogExFragmentListener parentActivity = (IDatePickerDialogExFragmentListener)this.Activity;
			// 制御するためRequestCodeを引き取る
			int requestCode = Arguments.GetInt(DialogArgsKey.RequestCode);
			// The picker month is 0-based, so 0 becomes January in DateTime.
			DateTime setTime = new DateTime(year, month + 1, dayOfMonth);
			parentActivity.DatePickerDialogFragmentOnDateSet(setTime, requestCode);
		}

		/// <summary>
		/// DateTimeをUnixTimeに変換する
		/// </summary>
		/// <param name="dateTime">日付</param>
		/// <returns>変換後UnixTime</returns>
		private long DateTimeToUnixTimeMilliseconds(DateTime dateTime)
		{
			// The value is read as local time for Unspecified kinds, as parsed strings are.
			DateTimeOffset dto = new DateTimeOffset(dateTime);
			return dto.ToUnixTimeMilliseconds();
		}
	}
}

// Stand-in for the Android host: android.database.Cursor; a provider here answers a cursor with no rows.
namespace Android.Database
{
	[Android.Runtime.Register ("android/database/Cursor", DoNotGenerateAcw = true)]
	public partial interface ICursor : Android.Runtime.IJavaObject
	{
		bool MoveToFirst ();
		bool MoveToNext ();
		int GetColumnIndex (string columnName);
		string GetString (int columnIndex);
		void Close ();
	}

	/// <summary>A cursor over no rows.</summary>
	sealed class EmptyCursor : Java.Lang.Object, ICursor
	{
		public bool MoveToFirst () => false;
		public bool MoveToNext () => false;
		public int GetColumnIndex (string columnName) => -1;
		public string GetString (int columnIndex) => null;
		public void Close () { }
	}
}

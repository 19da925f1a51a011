// Stand-in for the Android host: android.database.Cursor, as a plain list of rows.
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
}

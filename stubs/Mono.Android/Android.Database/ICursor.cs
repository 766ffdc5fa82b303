// Stand-in for Android.Database.ICursor (Mono.Android): rows of a query.
using Android.Runtime;

namespace Android.Database
{
	/// <summary>
	/// Lacks members of Mono.Android's ICursor, such as IsNull, ColumnCount and MoveToLast.
	/// </summary>
	[Register ("android/database/Cursor", "", "Android.Database.ICursorInvoker")]
	public interface ICursor : IJavaObject, IDisposable
	{
		int Count { get; }

		int Position { get; }

		bool MoveToFirst ();

		bool MoveToNext ();

		bool MoveToPosition (int position);

		int GetColumnIndex (string columnName);

		int GetColumnIndexOrThrow (string columnName);

		string GetString (int columnIndex);

		int GetInt (int columnIndex);

		long GetLong (int columnIndex);

		double GetDouble (int columnIndex);

		void Close ();
	}
}

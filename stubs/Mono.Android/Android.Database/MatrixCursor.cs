// Stand-in for Android.Database.MatrixCursor (Mono.Android): a cursor over rows kept in memory.
using Android.Runtime;

namespace Android.Database
{
	[Register ("android/database/MatrixCursor", DoNotGenerateAcw = true)]
	public class MatrixCursor : Java.Lang.Object, ICursor
	{
		readonly string [] columnNames;
		readonly List<Java.Lang.Object []> rows = new ();

		public MatrixCursor (string [] columnNames)
		{
			this.columnNames = columnNames;
		}

		/// <summary>
		/// Android throws when the row's length differs from the column count, but this adds the
		/// row as given.
		/// </summary>
		public virtual void AddRow (Java.Lang.Object [] columnValues) => rows.Add (columnValues);

		public int Count => rows.Count;

		public int Position { get; private set; } = -1;

		public bool MoveToFirst () => MoveToPosition (0);

		public bool MoveToNext () => MoveToPosition (Position + 1);

		public bool MoveToPosition (int position)
		{
			Position = Math.Clamp (position, -1, rows.Count);
			return Position == position && position >= 0 && position < rows.Count;
		}

		public int GetColumnIndex (string columnName) => Array.IndexOf (columnNames, columnName);

		public int GetColumnIndexOrThrow (string columnName) =>
			GetColumnIndex (columnName) is int index && index >= 0 ? index : throw new Java.Lang.IllegalArgumentException ($"column '{columnName}' does not exist");

		public string GetString (int columnIndex) => rows [Position] [columnIndex]?.ToString ();

		/// <summary>
		/// A null value throws here and in GetLong and GetDouble, where Android's MatrixCursor
		/// gives 0.
		/// </summary>
		public int GetInt (int columnIndex) => int.Parse (GetString (columnIndex));

		public long GetLong (int columnIndex) => long.Parse (GetString (columnIndex));

		public double GetDouble (int columnIndex) => double.Parse (GetString (columnIndex), System.Globalization.CultureInfo.InvariantCulture);

		public void Close () { }
	}
}

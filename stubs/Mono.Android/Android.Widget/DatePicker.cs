// Stand-in for Android.Widget.DatePicker (Mono.Android): a date (month counted from 0, as on Android)
// within optional bounds; a change raises DateChanged.
using Android.Content;
using Android.Runtime;
using Android.Util;

namespace Android.Widget
{
	[Register ("android/widget/DatePicker", DoNotGenerateAcw = true)]
	public class DatePicker : FrameLayout
	{
		DateTime date = DateTime.Today;

		public DatePicker (Context context) : base (context) { }

		public DatePicker (Context context, IAttributeSet attrs) : base (context, attrs) { }

		public int Year => date.Year;

		public int Month => date.Month - 1;

		public int DayOfMonth => date.Day;

		public DateTime DateTime => date;

		/// <summary>
		/// MinDate and MaxDate are plain values that start at 0, and UpdateDate ignores them;
		/// Android's DatePicker keeps the date within its bounds.
		/// </summary>
		public long MinDate { get; set; }

		public long MaxDate { get; set; }

		public event EventHandler<DateChangedEventArgs> DateChanged;

		public void UpdateDate (int year, int month, int dayOfMonth)
		{
			var value = new DateTime (year, month + 1, dayOfMonth);
			if (value == date)
				return;
			date = value;
			DateChanged?.Invoke (this, new DateChangedEventArgs (this, year, month, dayOfMonth));
		}

		public class DateChangedEventArgs : EventArgs
		{
			public DateChangedEventArgs (DatePicker view, int year, int monthOfYear, int dayOfMonth) { View = view; Year = year; MonthOfYear = monthOfYear; DayOfMonth = dayOfMonth; }
			public DatePicker View { get; }
			public int Year { get; }
			public int MonthOfYear { get; }
			public int DayOfMonth { get; }
		}
	}
}

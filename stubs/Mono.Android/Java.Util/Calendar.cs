// Stand-in for Java.Util.Calendar (Mono.Android): a date and time in the local time zone, fields as
// Java numbers them (months from 0).
using Android.Runtime;

namespace Java.Util
{
	[Register ("java/util/Calendar", DoNotGenerateAcw = true)]
	public class Calendar : Java.Lang.Object
	{
		DateTime value = DateTime.Now;

		protected Calendar () { }

		public static Calendar Instance => new Calendar ();

		public static Calendar GetInstance (Locale locale) => new Calendar ();

		public long TimeInMillis {
			get => new DateTimeOffset (value).ToUnixTimeMilliseconds ();
			set => this.value = DateTimeOffset.FromUnixTimeMilliseconds (value).LocalDateTime;
		}

		public Date Time {
			get => new Date (TimeInMillis);
			set => TimeInMillis = value.Time;
		}

		public int Get (CalendarField field) => field switch {
			CalendarField.Year => value.Year,
			CalendarField.Month => value.Month - 1,
			CalendarField.DayOfMonth => value.Day,
			CalendarField.DayOfWeek => (int) value.DayOfWeek + 1,
			CalendarField.DayOfYear => value.DayOfYear,
			CalendarField.HourOfDay => value.Hour,
			CalendarField.Hour => value.Hour % 12,
			CalendarField.Minute => value.Minute,
			CalendarField.Second => value.Second,
			CalendarField.Millisecond => value.Millisecond,
			_ => 0,
		};

		/// <summary>
		/// Unlisted fields are ignored, unlike Java, and a shorter month clamps the day instead of
		/// rolling into the next month.
		/// </summary>
		public void Set (CalendarField field, int amount) => value = field switch {
			CalendarField.Year => value.AddYears (amount - value.Year),
			CalendarField.Month => value.AddMonths (amount - (value.Month - 1)),
			CalendarField.DayOfMonth => value.AddDays (amount - value.Day),
			CalendarField.HourOfDay => value.AddHours (amount - value.Hour),
			CalendarField.Minute => value.AddMinutes (amount - value.Minute),
			CalendarField.Second => value.AddSeconds (amount - value.Second),
			CalendarField.Millisecond => value.AddMilliseconds (amount - value.Millisecond),
			_ => value,
		};

		/// <summary>
		/// Milliseconds drop to zero and out-of-range parts throw, unlike Java, which keeps
		/// milliseconds and, when lenient, rolls excess over.
		/// </summary>
		public void Set (int year, int month, int date) => value = new DateTime (year, month + 1, date, value.Hour, value.Minute, value.Second);

		public void Add (CalendarField field, int amount) => value = field switch {
			CalendarField.Year => value.AddYears (amount),
			CalendarField.Month => value.AddMonths (amount),
			CalendarField.DayOfMonth or CalendarField.DayOfYear or CalendarField.DayOfWeek => value.AddDays (amount),
			CalendarField.HourOfDay or CalendarField.Hour => value.AddHours (amount),
			CalendarField.Minute => value.AddMinutes (amount),
			CalendarField.Second => value.AddSeconds (amount),
			CalendarField.Millisecond => value.AddMilliseconds (amount),
			_ => value,
		};
	}
}

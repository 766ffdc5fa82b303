// Stand-in for Android.App.DatePickerDialog (Mono.Android): a dialog with a date picker; setting the
// date (the host acting as the user, OnDateSet) raises DateSet and tells the listener.
using Android.Content;
using Android.Runtime;
using Android.Widget;

namespace Android.App
{
	[Register ("android/app/DatePickerDialog", DoNotGenerateAcw = true)]
	public class DatePickerDialog : AlertDialog
	{
		readonly IOnDateSetListener listener;
		readonly EventHandler<DateSetEventArgs> callBack;

		public DatePickerDialog (Context context, EventHandler<DateSetEventArgs> callBack, int year, int month, int dayOfMonth) : base (context)
		{
			this.callBack = callBack;
			DatePicker = new DatePicker (context);
			DatePicker.UpdateDate (year, month, dayOfMonth);
		}

		public DatePickerDialog (Context context, IOnDateSetListener listener, int year, int month, int dayOfMonth) : this (context, (EventHandler<DateSetEventArgs>) null, year, month, dayOfMonth)
		{
			this.listener = listener;
		}

		/// <summary>
		/// The themeResId argument is ignored in this stub, and the dialog is built as if no theme
		/// were given. On Android, the dialog uses that theme.
		/// </summary>
		public DatePickerDialog (Context context, int themeResId, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : this (context, callBack, year, monthOfYear, dayOfMonth) { }

		public DatePicker DatePicker { get; }

		public event EventHandler<DateSetEventArgs> DateSet;

		public void UpdateDate (int year, int month, int dayOfMonth) => DatePicker.UpdateDate (year, month, dayOfMonth);

		/// <summary>The user sets a date: the picker takes it, the listeners hear it and the dialog closes.</summary>
		public void OnDateSet (int year, int month, int dayOfMonth)
		{
			DatePicker.UpdateDate (year, month, dayOfMonth);
			var e = new DateSetEventArgs (DatePicker, year, month, dayOfMonth);
			listener?.OnDateSet (DatePicker, year, month, dayOfMonth);
			callBack?.Invoke (this, e);
			DateSet?.Invoke (this, e);
			Dismiss ();
		}

		public class DateSetEventArgs : EventArgs
		{
			public DateSetEventArgs (DatePicker view, int year, int monthOfYear, int dayOfMonth) { View = view; Year = year; MonthOfYear = monthOfYear; DayOfMonth = dayOfMonth; }
			public DatePicker View { get; }
			public int Year { get; }
			public int MonthOfYear { get; }
			public int DayOfMonth { get; }
			public DateTime Date => new DateTime (Year, MonthOfYear + 1, DayOfMonth);
		}

		[Register ("android/app/DatePickerDialog$OnDateSetListener", "", "Android.App.DatePickerDialog/IOnDateSetListenerInvoker")]
		public interface IOnDateSetListener : IJavaObject
		{
			void OnDateSet (DatePicker view, int year, int month, int dayOfMonth);
		}
	}
}

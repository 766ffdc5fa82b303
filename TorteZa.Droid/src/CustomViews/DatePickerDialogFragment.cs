/*
 * Wraps the platform DatePickerDialog in a DialogFragment that opens on a given date and reports
 * the picked date to the listener passed in. OnCreateDialog builds the dialog. OnResume, which
 * runs after it, limits the selectable range to between two years before today and the current
 * moment.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using TorteZa.Core.Services;
using static Android.App.DatePickerDialog;
using TorteZa.Core.Models;

namespace TorteZa.Droid.CustomViews
{
    public class DatePickerDialogFragment : DialogFragment
    {
        private readonly Context _context;
        private DateTime _date;
        private readonly IOnDateSetListener _listener;

        /// <summary>
        /// Starts at now with no context and no listener. OnCreateDialog falls back to Activity for
        /// the context.
        /// </summary>
        public DatePickerDialogFragment()
        {
            _date = DateTime.Now;
        }

        public DatePickerDialogFragment(Context context, DateTime date, IOnDateSetListener listener)
        { 
            _context = context;
            _date = date;
            _listener = listener;
        }

        private Android.App.DatePickerDialog dialog; 
        public override Android.App.Dialog OnCreateDialog(Bundle savedState)
        {
            // DateTime months run 1 to 12, while the platform picker expects 0 to 11, hence
            // Month-1.
            dialog = new Android.App.DatePickerDialog(_context ?? Activity, _listener, _date.Year, _date.Month-1, _date.Day);

            return dialog;
        }

        public override void OnResume()
        {
            base.OnResume();
            var picker = dialog.DatePicker;

            var calendar = Java.Util.Calendar.Instance;
            // The minimum is today's month and day two years back. It keeps the current time of
            // day from Calendar.Instance, and AddYears(-2) only supplies the year.
            calendar.Set(Java.Util.CalendarField.Year, DateTime.Now.AddYears(-2).Year);
            calendar.Set(Java.Util.CalendarField.Month, DateTime.Now.Month - 1);
            calendar.Set(Java.Util.CalendarField.DayOfMonth, DateTime.Now.Day);

            var calendarMax = Java.Util.Calendar.Instance;
            // Adding 10 ms to now keeps today selectable while anything later is not.
            calendarMax.Add(Java.Util.CalendarField.Millisecond, 10);

            // The limits are set again on every resume, so they move with the clock.
            picker.MinDate = calendar.TimeInMillis;
            picker.MaxDate = calendarMax.TimeInMillis;
        }
    }
}

/*
 * Shows a modal Android date picker that opens on today's date and passes the chosen day to a
 * callback. NewInstance stores the callback, OnCreateDialog builds the dialog with this fragment
 * as listener, and OnDateSet turns the picked values into a DateTime.
 */
using Android.Widget;
using Android.OS;
using Android.App;

using System;

namespace TorteZa.Droid
{
    //DataPicker modal utilizado para seleccionar la fecha en lugar del control de texto por defecto de Android.
    public class CustomDatePickerFragment : DialogFragment, DatePickerDialog.IOnDateSetListener
    {
        /// <summary>
        /// Evaluates to "Fecha:" plus the upper-cased class name, so it reads
        /// "Fecha:CUSTOMDATEPICKERFRAGMENT".
        /// </summary>
        public static readonly string DATE = "Fecha:" + typeof(CustomDatePickerFragment).Name.ToUpper();

        public static CustomDatePickerFragment NewInstance(Action<DateTime> onDateSelected)
        {
            CustomDatePickerFragment frag = new CustomDatePickerFragment();
            frag._dateSelectedHandler = onDateSelected;
            return frag;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            DateTime today = DateTime.Now;
            // Android counts months from zero, so March (Month 3) is passed as 2.
            var dialog = new DatePickerDialog(Activity, this, today.Year, today.Month - 1, today.Day);
            return dialog;
        }

        public void OnDateSet(DatePicker view, int year, int monthOfYear,
            int dayOfMonth)
        {
            // Undoes the zero-based month: a picked month of 2 becomes March.
            var d = new DateTime(year, monthOfYear + 1, dayOfMonth);
            _dateSelectedHandler(d);
        }

        /// <summary>
        /// Starts as a no-op delegate, so OnDateSet does nothing when the fragment was created
        /// without NewInstance.
        /// </summary>
        private Action<DateTime> _dateSelectedHandler = delegate { };
    }
}

/*
 * Hands an event to the device's calendar app through an insert intent on the calendar events
 * content URI. Nothing is saved until the user confirms in that app. The returned task completes
 * as soon as the screen is started.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using MvvmCross;
using MvvmCross.Platforms.Android;
using TorteZa.Core.Models;
using TorteZa.Core.Services;

namespace TorteZa.Droid.Services
{
    public class CalendarService : ICalendarService
    {
        /// <summary>
        /// Opens the calendar app's new-event screen filled in with the event; the user saves it.
        /// </summary>
        public Task AddToCalendar(CalendarEvent detallesEvento)
        {
            var intent = new Intent(Intent.ActionInsert, Android.Net.Uri.Parse("content://com.android.calendar/events"));
            intent.PutExtra("title", detallesEvento.Titulo);
            intent.PutExtra("description", detallesEvento.Descripcion);
            intent.PutExtra("eventLocation", detallesEvento.Lugar);
            // Times travel as milliseconds since the Unix epoch; a DateTime of Utc kind gets
            // offset zero, any other kind the device's local offset.
            intent.PutExtra("beginTime", new DateTimeOffset(detallesEvento.FechaInicio).ToUnixTimeMilliseconds());
            intent.PutExtra("endTime", new DateTimeOffset(detallesEvento.FechaFin).ToUnixTimeMilliseconds());
            // The email extra is a string array, and it is left out entirely when there is no
            // contact email.
            if (!string.IsNullOrEmpty(detallesEvento.EmailContacto))
                intent.PutExtra(Intent.ExtraEmail, new[] { detallesEvento.EmailContacto });

            // Started from the activity currently on top, taken from MvvmCross at call time.
            Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity.StartActivity(intent);
            return Task.CompletedTask;
        }
    }
}

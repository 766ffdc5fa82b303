/*
 * Adds the given CalendarEvent to the device calendar.
 */
using System.Threading.Tasks;

namespace TorteZa.Core.Services
{
    public interface ICalendarService
    {
	    Task AddToCalendar(CalendarEvent detallesEvento);
    }
}

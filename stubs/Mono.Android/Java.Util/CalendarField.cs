// Stand-in for Java.Util.CalendarField (Mono.Android).
namespace Java.Util
{
	public enum CalendarField
	{
		Era = 0,
		Year = 1,
		Month = 2,
		WeekOfYear = 3,
		WeekOfMonth = 4,
		Date = 5,
		DayOfMonth = 5,
		DayOfYear = 6,
		DayOfWeek = 7,
		DayOfWeekInMonth = 8,
		AmPm = 9,
		Hour = 10,
		HourOfDay = 11,
		Minute = 12,
		Second = 13,
		Millisecond = 14,
	}
}

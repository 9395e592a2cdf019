/*
 * Combines a date string in a given calendar with a time string into one DateTime, returning null
 * when either part is blank.
 */
using Application.Enums.Shared;
using Application.Extentions.Shared;

namespace Application.Utilities
{
    public static class StringDateTime
    {
        public static DateTime? ToDateTime(string date, string time, CalendarType calendarType)
        {
            if (string.IsNullOrWhiteSpace(date) || string.IsNullOrWhiteSpace(time))
                return null;

            var localizedDate = date.ToDate(calendarType);
            var localizedTime = time.ToTimeSpan();

            // Seconds are dropped, so a time of 14:30:45 becomes 14:30:00. The result has
            // Unspecified DateTimeKind.
            return new DateTime(localizedDate.Year, localizedDate.Month, localizedDate.Day,
                                    localizedTime.Hours, localizedTime.Minutes, 0);
        }

    }
}

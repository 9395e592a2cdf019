/*
 * Parses and formats dates in Gregorian or Solar (Persian) form and converts between UTC and named
 * time zones. Most formatting methods first convert a UTC value to local time, then build the
 * string from ToDateShortFormatString and ToTimeFormatString. Those two helpers therefore fix the
 * output shape. Time zones are looked up by system id on every call.
 */
using Application.Enums.Shared;
using System.Globalization;

namespace Application.Extentions.Shared;

public static class DateTimeExtension
{
    /// <summary>
    /// One shared calendar instance serves every Solar parse and format.
    /// </summary>
    private static readonly PersianCalendar persianCalendar = new();

    public static DateTime ToDate(this string date, CalendarType calendarType, string separator = "/")
    {
        // Parts are read as year, month and day in that order; fewer than three parts or
        // non-numeric parts throw.
        var parts = date.CharacterAnalysis().Trim().Split(separator);
        int year = int.Parse(parts[0]), month = int.Parse(parts[1]), day = int.Parse(parts[2]);
        return calendarType == CalendarType.Solar
            ? persianCalendar.ToDateTime(year, month, day, 0, 0, 0, 0)
            : new DateTime(year, month, day);
    }

    public static string ToDateShortFormatString(this DateTime date, CalendarType calendarType = CalendarType.Gregorian, string separator = "/")
    {
        // Year pads to four digits and month and day to two, so single-digit months and days gain
        // a leading zero.
        return calendarType == CalendarType.Solar
            ? $"{persianCalendar.GetYear(date):0000}{separator}{persianCalendar.GetMonth(date):00}{separator}{persianCalendar.GetDayOfMonth(date):00}"
            : $"{date.Year:0000}{separator}{date.Month:00}{separator}{date.Day:00}";
    }

    public static DateTime ToUtcDateTime(this DateTime dateTime, string timeZone)
    {
        // Setting Kind to Unspecified lets ConvertTimeToUtc read the wall-clock value in the given
        // zone instead of throwing on a Local or Utc kind. An unknown zone id throws.
        return TimeZoneInfo.ConvertTimeToUtc(DateTime.SpecifyKind(dateTime, DateTimeKind.Unspecified), TimeZoneInfo.FindSystemTimeZoneById(timeZone));
    }

    public static DateTime ToLocalDateTime(this DateTime utcDateTime, string timeZone)
    {
        // The value is treated as UTC whatever its Kind.
        return TimeZoneInfo.ConvertTimeFromUtc(DateTime.SpecifyKind(utcDateTime, DateTimeKind.Utc), TimeZoneInfo.FindSystemTimeZoneById(timeZone));
    }

    public static DateTime GetDayStartUTC(this DateTime utcDateTime, string timeZone)
    {
        // Takes local midnight of that day and converts it back to UTC. In a +03:30 zone, 22:00
        // UTC is 01:30 local on the next day, so the result is 20:30 UTC on the same UTC day.
        return utcDateTime.ToLocalDateTime(timeZone).Date.ToUtcDateTime(timeZone);
    }

    public static DateTime GetDayEndUTC(this DateTime utcDateTime, string timeZone)
    {
        // The day ends at 23:59:59 local, so instants within the final fractional second fall
        // after it.
        return (utcDateTime.ToLocalDateTime(timeZone).Date + new TimeSpan(23, 59, 59)).ToUtcDateTime(timeZone);
    }

    public static string ToTimeFormatString(this DateTime dateTime)
    {
        // Invariant culture with HH gives a 24-hour clock, such as 14:05.
        return dateTime.ToString("HH:mm", CultureInfo.InvariantCulture);
    }

    public static string ToDateTimeFormatString(this DateTime dateTime, CalendarType calendarType, bool timeFirst = false, string separator = "/")
    {
        var date = dateTime.ToDateShortFormatString(calendarType, separator);
        // timeFirst puts the HH:mm part before the date instead of after it.
        return timeFirst ? $"{dateTime.ToTimeFormatString()} {date}" : $"{date} {dateTime.ToTimeFormatString()}";
    }

    public static string ToLocalDateFormatString(this DateTime utcDateTime, CalendarType calendarType, string timeZone, string separator = "/")
    {
        return utcDateTime.ToLocalDateTime(timeZone).ToDateShortFormatString(calendarType, separator);
    }

    public static string ToLocalDateTimeFormatString(this DateTime utcDateTime, CalendarType calendarType, string timeZone, bool timeFirst = false, string separator = "/")
    {
        return utcDateTime.ToLocalDateTime(timeZone).ToDateTimeFormatString(calendarType, timeFirst, separator);
    }

    public static string ToLocalDateTimeShortFormatString(this DateTime utcDateTime, CalendarType calendarType, string timeZone, string separator = "/")
    {
        var local = utcDateTime.ToLocalDateTime(timeZone);
        return $"{local.ToDateShortFormatString(calendarType, separator)} {local.ToTimeFormatString()}";
    }

    public static string ToLocalDateTimeLongFormatString(this DateTime utcDateTime, CalendarType calendarType, string timeZone, string separator = "/")
    {
        var local = utcDateTime.ToLocalDateTime(timeZone);
        return $"{local.ToDateShortFormatString(calendarType, separator)} {local.ToString("HH:mm:ss", CultureInfo.InvariantCulture)}";
    }

    public static string ToLocalDateLongFormatString(this DateTime utcDateTime, CalendarType calendarType, string timeZone)
    {
        var local = utcDateTime.ToLocalDateTime(timeZone);
        // A new culture is built on each call, and its long date pattern and language drive the
        // output.
        var culture = calendarType == CalendarType.Solar ? new CultureInfo("fa-IR") : new CultureInfo("en-US");
        return local.ToString(culture.DateTimeFormat.LongDatePattern, culture);
    }

    public static long ToUnixDateTime(this DateTime dateTime)
    {
        // Kind is forced to Utc, so a local value is read as UTC without shifting, and fractional
        // seconds are dropped.
        return new DateTimeOffset(DateTime.SpecifyKind(dateTime, DateTimeKind.Utc)).ToUnixTimeSeconds();
    }

    public static DateTime ConvertUnixToDateTime(this long unixDateTime)
    {
        return DateTimeOffset.FromUnixTimeSeconds(unixDateTime).UtcDateTime;
    }

    public static string TimeAgo(this DateTime utcDateTime, string language)
    {
        // A future time gives a negative span, which returns the just-now text. Whole units are
        // truncated, so 150 minutes ago gives "2 hours ago".
        var span = DateTime.UtcNow - utcDateTime;
        // Only the exact string "fa" selects Persian; any other value gets English.
        bool fa = language == "fa";
        if (span.TotalMinutes < 1) return fa ? "لحظاتی پیش" : "just now";
        if (span.TotalHours < 1) return fa ? $"{(int)span.TotalMinutes} دقیقه پیش" : $"{(int)span.TotalMinutes} minutes ago";
        if (span.TotalDays < 1) return fa ? $"{(int)span.TotalHours} ساعت پیش" : $"{(int)span.TotalHours} hours ago";
        return fa ? $"{(int)span.TotalDays} روز پیش" : $"{(int)span.TotalDays} days ago";
    }
}

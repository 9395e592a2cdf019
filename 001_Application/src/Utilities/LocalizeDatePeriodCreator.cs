/*
 * Builds a DatePeriod from two optional date strings. The dates are parsed in the current user's
 * calendar and, when requested, shifted from the user's time zone to UTC.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Application.Utilities.Panel;
using Application.Contracts.Common;
using Application.Extentions.Shared;
using Application.Objects.Shared;
using Application.Resources.Panel;
using System.Text.RegularExpressions;

namespace Application.Utilities
{
    public class LocalizeDatePeriodCreator:IScoped, ILocalizeDatePeriodCreator
    {
        public DatePeriod Create(string startDate, string endDate, ICurrentUserContext _currentUserContext, bool convertToUTC)
        {
            // Only the ####/##/## shape is checked here; whether the digits form a real date is
            // left to ToDate. A blank input skips the check and gives a null bound.
            if (!string.IsNullOrWhiteSpace(startDate) && !Regex.IsMatch(startDate, @"^\d{4}/\d{2}/\d{2}$"))
            {
                throw new Exception(SharedResources.DateIsNotValid);
            }

            if (!string.IsNullOrWhiteSpace(endDate) && !Regex.IsMatch(endDate, @"^\d{4}/\d{2}/\d{2}$"))
            {
                throw new Exception(SharedResources.DateIsNotValid);
            }

            // 23:59:59 is added to the parsed end date, so a period ending on a given day also
            // covers that day's later times and does not stop at its start.
            var datePeriod = new DatePeriod()
            {
                StartDate = !string.IsNullOrWhiteSpace(startDate) ? startDate.ToDate(_currentUserContext.GetCalendarType()) : null,
                EndDate = !string.IsNullOrWhiteSpace(endDate) ? endDate.ToDate(_currentUserContext.GetCalendarType()) + new TimeSpan(23, 59, 59) : null,
            };
            if (convertToUTC)
            {
                // Null bounds stay null through ?., and both bounds are converted with the same
                // user time zone.
                datePeriod.StartDate = datePeriod.StartDate?.ToUtcDateTime(_currentUserContext.GetTimeZone());
                datePeriod.EndDate = datePeriod.EndDate?.ToUtcDateTime(_currentUserContext.GetTimeZone());
            }

            return datePeriod;
        }
    }
}

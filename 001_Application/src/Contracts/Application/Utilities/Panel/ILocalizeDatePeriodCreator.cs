/*
 * Builds a DatePeriod from start and end date strings, using the user context, and converts to UTC
 * only when asked.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Objects.Shared;

namespace Application.Contracts.Application.Utilities.Panel
{
    public interface ILocalizeDatePeriodCreator
    {
        DatePeriod Create(string startDate, string endDate, ICurrentUserContext currentUserContext, bool convertToUTC);
    }
}

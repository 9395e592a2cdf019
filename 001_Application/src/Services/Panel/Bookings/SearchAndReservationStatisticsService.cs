/*
 * Builds flight search and reservation statistics for a date-time window, optionally narrowed by
 * origins, destinations, providers and clients. Read turns the user's date and time strings into
 * UTC using the current user's calendar and time zone, and rejects a window whose start is after
 * its end. It then expands the location filters through NormalizeLocationCodes, so a city code
 * also matches that city's airports. Next it runs three count queries concurrently through the
 * mediator and passes their results to a merge query. The merged rows and their column totals come
 * back together in one SysResult.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Application.Services.Panel.Bookings;
using Application.Contracts.Common;
using Application.DTOs.Panel.Bookings;
using Application.DTOs.Panel.Partners;
using Application.DTOs.Panel.VairableDefinitions;
using Application.Exceptions.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.SearchAndReservationStatistics.Queries;
using Application.UseCases.Panel.VairableDefinitions.Airport.Queries;
using Application.Utilities;
using MediatR;

namespace Application.Services.Panel.Bookings
{
    public class SearchAndReservationStatisticsService : ISearchAndReservationStatisticsService, IScoped
    {
        /// <summary>
        /// Every query goes through the mediator, and the user context supplies the calendar type
        /// and time zone that are used to read the filter dates.
        /// </summary>
        private readonly IMediator _mediator;
        private readonly ICurrentUserContext _currentUserContext;

        public SearchAndReservationStatisticsService(IMediator mediator, ICurrentUserContext currentUserContext)
        {
            _mediator = mediator;
            _currentUserContext = currentUserContext;
        }

        public async Task<SysResult> Read(SearchAndReservationStatisticsRequetFiltersDTOModel filterParams)
        {
            //Step 1: Validate Date
            var fromDateTime = (StringDateTime.ToDateTime(filterParams.FromDate, filterParams.FromTime, _currentUserContext.GetCalendarType())).Value.ToUtcDateTime(_currentUserContext.GetTimeZone());
            // Both ends are converted with the same calendar and time zone, so the comparison
            // below compares UTC instants.
            var toDateTime = (StringDateTime.ToDateTime(filterParams.ToDate, filterParams.ToTime, _currentUserContext.GetCalendarType())).Value.ToUtcDateTime(_currentUserContext.GetTimeZone());
            // Equal start and end pass; only a start strictly after the end is rejected.
            if (fromDateTime > toDateTime)
            {
                throw new ValidationErrorException(SharedResources.StartDateTimeCannotBeGreaterThanEndDateTime);
            }
          

            // The filter object is changed in place before the queries are built, so all three
            // queries see the same expanded location lists.
            filterParams.Origins = await NormalizeLocationCodes(filterParams.Origins);
            filterParams.Destinations = await NormalizeLocationCodes(filterParams.Destinations);

            //Fetch data
            var successSearchTask = _mediator.Send(new GetFlightSearchHistoriesWithRoutesCountQuery()
            {
                FromDateTime = fromDateTime,
                ToDateTime = toDateTime,
                Origins = filterParams.Origins,
                Destinations = filterParams.Destinations,
                ProviderIds = filterParams.ProviderIds,
                ClientIds = filterParams.ClientIds,
            });

            // None of these tasks is awaited on its own, so the three count queries run at the
            // same time and are joined below.
            var searchErrorTask = _mediator.Send(new GetProviderSearchErrorsWithRoutesCountQuery()
            {
                FromDateTime = fromDateTime,
                ToDateTime = toDateTime,
                Origins = filterParams.Origins,
                Destinations = filterParams.Destinations,
                ProviderIds = filterParams.ProviderIds,
                ClientIds = filterParams.ClientIds,
            });

            // Reservation counts use the same window and filters as the two search queries, so the
            // merge lines up like-for-like routes.
            var reservationWithRoutesTask = _mediator.Send(new GetReservationWithRoutesCountQuery()
            {
                FromDateTime = fromDateTime,
                ToDateTime = toDateTime,
                Origins = filterParams.Origins,
                Destinations = filterParams.Destinations,
                ProviderIds = filterParams.ProviderIds,
                ClientIds = filterParams.ClientIds,
            });

            // If any query faults, this await rethrows and the merge is never reached; after it,
            // reading .Result on the tasks does not block.
            await Task.WhenAll(successSearchTask, searchErrorTask, reservationWithRoutesTask);



            // Merge results
            var aggregatedData = await _mediator.Send(new GetMergedSearchAndReservationStatisticsQuery()
            {
                ReservationStatus = reservationWithRoutesTask.Result.Value,
                SuccessSearch = successSearchTask.Result.Value,
                OtherError = searchErrorTask.Result.Value.OtherError,
                TimeoutError = searchErrorTask.Result.Value.TimeoutError,
            });

            // Totals are summed over the merged rows, so an empty result gives zero for every sum.
            var summaryData = new SearchAndReservationStatisticsAggregateSummaryDTOModel()
            {
                SumOfIssueFailedCount = aggregatedData.Value.Sum(c => c.IssueFailedCount),
                SumOfIssueSuccessCount = aggregatedData.Value.Sum(c => c.IssueSuccessCount),
                SumOfRefundedCount = aggregatedData.Value.Sum(c => c.RefundedCount),
                SumOfReserveCancelCount = aggregatedData.Value.Sum(c => c.ReserveCancelCount),
                SumOfTotalSearchCount = aggregatedData.Value.Sum(c => c.TotalSearchCount),
                SumOfReserveFailedCount = aggregatedData.Value.Sum(c => c.ReserveFailedCount),
                SumOfSearchErrorCount = aggregatedData.Value.Sum(c => c.SearchErrorCount),
                SumOfSearchSuccessCount = aggregatedData.Value.Sum(c => c.SearchSuccessCount),
                SumOfSearchTimeoutCount = aggregatedData.Value.Sum(c => c.SearchTimeoutCount),
            };

            // Value carries the per-row statistics, and AdditionalData carries the totals computed
            // above.
            return new SysResult()
            {
                IsSuccess = true,
                Message = SharedResources.InformationFetchedSuccessfully,
                Value = aggregatedData.Value,
                AdditionalData = summaryData
            };
        }
        /// <summary>
        /// Returns the input codes in standard form, plus the airports of any city codes, with
        /// duplicates removed. For example, input [C, A1] where C is a city with airports A1 and A2
        /// gives codes [C, A1], then adds [A1, A2] to reach [C, A1, A1, A2], and Distinct gives [C,
        /// A1, A2].
        /// </summary>
        private async Task<List<string>?> NormalizeLocationCodes(List<string>? inputCodes)
        {
            // A null or empty list is returned unchanged, so the queries get exactly what the
            // caller sent.
            if (inputCodes == null || !inputCodes.Any())
                return inputCodes;

            // Step 1: Convert all IATA codes to standardized format
            var initialCodes = inputCodes.ToStandardLocationCodes();

            // Step 2: Add airport codes for city codes
            // First, extract all codes
            inputCodes = initialCodes.Select(c => c.Code).ToList();

            // Find city codes
            var cityCodes = initialCodes
                .Where(c => c.LocationType == Enums.Panel.LocationType.City)
                .Select(c => c.Code)
                .ToList();

            // If there are city codes, get their airports
            if (cityCodes.Any())
            {
                // Get airports for the cities
                var airportsForCities = await _mediator.Send(new GetAirportsByCitiesListQuery()
                {
                    CityCodesOrIds = cityCodes,
                    FindBy = GetAirportsByCitiesFindBy.Code
                });

                // The city codes themselves stay in the list; their airport codes are added after
                // them.
                var airportCodes = airportsForCities.Select(c => c.Code).ToList();

                // Step 3: Add the airport codes of the cities
                inputCodes.AddRange(airportCodes);
            }


            // Distinct keeps the first occurrence of each code, so the order of the input codes is
            // kept.
            return inputCodes.Distinct().ToList();
        }
    }
}

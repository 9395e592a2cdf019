/*
 * Builds flight search statistics for a date-time window, optionally narrowed by providers and
 * clients. Read converts the user's date and time strings to UTC using the current user's calendar
 * and time zone, and rejects a start after the end. It then runs a success-count query and an
 * error-count query concurrently. Both results go, together with the provider and client filters,
 * into a merge query. The merged rows and their summed totals are returned in one SysResult.
 */
using Application.Contracts.Application.Identities.Panel;
using Application.Contracts.Application.Services.Panel.Bookings;
using Application.Contracts.Common;
using Application.DTOs.Panel.Bookings;
using Application.DTOs.Panel.Partners;
using Application.Exceptions.Panel;
using Application.Extentions.Shared;
using Application.Objects.Panel;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.SearchStatistics.Queries;
using Application.Utilities;
using MediatR;

namespace Application.Services.Panel.Bookings
{
    public class SearchStatisticsService : ISearchStatisticsService, IScoped
    {
        /// <summary>
        /// Dispatches every query; the user context supplies the calendar type and time zone used
        /// to read the filter dates.
        /// </summary>
        private readonly IMediator _mediator;
        private readonly ICurrentUserContext _currentUserContext;

        public SearchStatisticsService(IMediator mediator, ICurrentUserContext currentUserContext)
        {
            _mediator = mediator;
            _currentUserContext = currentUserContext;
        }

        public async Task<SysResult> Read(SearchStatisticsRequetFiltersDTOModel filterParams)
        {
            //Step 1: Validate Date
            var fromDateTime = (StringDateTime.ToDateTime(filterParams.FromDate, filterParams.FromTime, _currentUserContext.GetCalendarType()))!.Value.ToUtcDateTime(_currentUserContext.GetTimeZone());
            var toDateTime = (StringDateTime.ToDateTime(filterParams.ToDate, filterParams.ToTime, _currentUserContext.GetCalendarType()))!.Value.ToUtcDateTime(_currentUserContext.GetTimeZone());
            // Both ends are in UTC from the same conversion, so equal values pass and only an
            // inverted window throws.
            if (fromDateTime > toDateTime)
            {
                throw new ValidationErrorException(SharedResources.StartDateTimeCannotBeGreaterThanEndDateTime);
            }
            //Fetch data
            var successSearchTask = _mediator.Send(new GetFlightSearchHistoriesCountQuery() { FromDateTime = fromDateTime, ToDateTime = toDateTime,
                ProviderIds = filterParams.ProviderIds,
                ClientIds = filterParams.ClientIds,
            });


            // Started without awaiting so that it runs alongside the success-count query.
            var searchErrorTask = _mediator.Send(new GetProviderSearchErrorsCountQuery() { FromDateTime = fromDateTime, ToDateTime = toDateTime,
                ProviderIds = filterParams.ProviderIds,
                ClientIds = filterParams.ClientIds,
            });


            // A fault in either query is rethrown here, so the merge never runs on partial data;
            // the .Result reads below do not block.
            await Task.WhenAll(successSearchTask, searchErrorTask);

            // Merge results
            var aggregatedData = await _mediator.Send(new GetMergedSearchStatisticsQuery()
            {
                ClientIds = filterParams.ClientIds,
                ProviderIds = filterParams.ProviderIds,
                ProviderSearchOtherError = searchErrorTask.Result.Value.OtherError,
                ProviderSearchTimeoutError = searchErrorTask.Result.Value.TimeoutError,
                ProviderSearchSuccessCount = successSearchTask.Result.Value,
            });

            // Each total is a sum over the merged rows, so an empty result gives zero for every
            // total.
            var summaryData = new SearchStatisticsAggregateSummaryDTOModel()
            {
                SumOfTotalSearchCount = aggregatedData.Value.Sum(c => c.TotalSearchCount),
                SumOfErrorCount = aggregatedData.Value.Sum(c => c.ErrorCount),
                SumOfSuccessCount = aggregatedData.Value.Sum(c => c.SuccessCount),
                SumOfTimeoutCount = aggregatedData.Value.Sum(c => c.TimeoutCount),
            };

            return new SysResult()
            {
                IsSuccess = true,
                Message = SharedResources.InformationFetchedSuccessfully,
                Value = aggregatedData.Value,
                AdditionalData = summaryData
            };
        }
    }
}

/*
 * Counts supplier search error logs in a configured MongoDB collection by client, provider and
 * route, split into timeout errors and all other errors. Handle builds one filtered query from the
 * date range and the optional client, provider, origin and destination lists. It then passes that
 * query twice to FilterAndGroupErrors, once for each error kind. The repository's collection is
 * switched first, so every query built afterwards reads from it.
 */
using Application.Contracts.Persistence.Shared;
using Application.DTOs.Panel.Partners;
using Application.Objects.Panel;
using Application.Objects.Shared;
using Application.Resources.Panel;
using Application.UseCases.Panel.Bookings.SearchAndReservationStatistics.Queries;
using Domain.MongoModels.Logs;
using MediatR;
using Microsoft.Extensions.Options;

namespace Application.UseCases.Panel.Bookings.SearchAndReservationStatistics.Handlers.Queries;

public class GetProviderSearchErrorsWithRoutesCountQueryHandler : IRequestHandler<GetProviderSearchErrorsWithRoutesCountQuery, SysResult<(List<ClientProviderWithRoutesCountDTOModel>, List<ClientProviderWithRoutesCountDTOModel>)>>
{
    private readonly IMongoRepository<ProviderSearchErrorLogModel> _repository;
    private readonly IOptions<AppConfig> _appConfig;

    public GetProviderSearchErrorsWithRoutesCountQueryHandler(IMongoRepository<ProviderSearchErrorLogModel> repository, IOptions<AppConfig> appConfig)
    {
        _repository = repository;
        _appConfig = appConfig;
    }

    public async Task<SysResult<(List<ClientProviderWithRoutesCountDTOModel>, List<ClientProviderWithRoutesCountDTOModel>)>> Handle(GetProviderSearchErrorsWithRoutesCountQuery request, CancellationToken cancellationToken)
    {
        // Points the repository at the configured flight error log collection before any query is
        // built from it.
        _repository.SetManualCollection(_appConfig.Value.flightErrorLogCollectionName);

        // The date range is inclusive at both ends.
        var baseQuery = _repository.SelectAllAsQuerable()
            .Where(c => c.message.LogSourceType == Domain.Enums.LogSourceType.Supplier && c.message.LogActionType == Domain.Enums.LogActionType.SupplierSearch &&
                        c.message.LogDateTime >= request.FromDateTime && c.message.LogDateTime <= request.ToDateTime);

        // Each list filter is added only when its list has items, so an empty list puts no limit
        // on that field.
        if (request.ClientIds.Any())
        {
            baseQuery = baseQuery.Where(c => request.ClientIds.Contains(c.message.ClientId));
        }

        if (request.ProviderIds.Any())
        {
            baseQuery = baseQuery.Where(c => request.ProviderIds.Contains(c.message.ProviderId));
        }

        if (request.Origins.Any())
        {
            // Only the first origin-destination leg is checked, so a multi-leg search is matched
            // by its first leg alone.
            baseQuery = baseQuery.Where(c => request.Origins.Contains(c.postedBody.OriginDestinations[0].Origin));
        }

        if (request.Destinations.Any())
        {
            baseQuery = baseQuery.Where(c => request.Destinations.Contains(c.postedBody.OriginDestinations[0].Destination));
        }

        var otherErrorProviderClientRouteCounts = await FilterAndGroupErrors(baseQuery, false);

        var timeoutErrorProviderClientRouteCounts = await FilterAndGroupErrors(baseQuery, true);

        // The tuple holds the timeout counts first and the other errors second, which is the
        // reverse of the order they are computed in.
        return new SysResult<(List<ClientProviderWithRoutesCountDTOModel>, List<ClientProviderWithRoutesCountDTOModel>)>
        {
            IsSuccess = true,
            Message = SharedResources.InformationFetchedSuccessfully,
            Value = (timeoutErrorProviderClientRouteCounts, otherErrorProviderClientRouteCounts)
        };
    }

    private async Task<List<ClientProviderWithRoutesCountDTOModel>> FilterAndGroupErrors(IQueryable<ProviderSearchErrorLogModel> query, bool isTimeout)
    {
        // A log counts as a timeout only when StatusText equals "Request Timeout" exactly, and any
        // other text goes to the other set. An origin A and destination B give the route key A-B.
        var routeQuery = query
            .Where(c => isTimeout && c.message.ApiResponseLog.StatusText == "Request Timeout" || !isTimeout && c.message.ApiResponseLog.StatusText != "Request Timeout")
            .Select(c => new ClientProviderWithRouteKeyDTOModel
            {
                Route = c.postedBody.OriginDestinations[0].Origin + "-" + c.postedBody.OriginDestinations[0].Destination,
                ClientId = c.message.ClientId,
                ProviderId = c.message.ProviderId
            });
        // Each distinct provider, client and route becomes one row, and its Count is the number of
        // matching logs.
        var groupedQuery = routeQuery
            .GroupBy(c => new { c.ProviderId, c.ClientId, c.Route })
            .Select(g => new ClientProviderWithRoutesCountDTOModel
            {
                ClientId = g.Key.ClientId.Value,
                ProviderId = g.Key.ProviderId.Value,
                Route = g.Key.Route,
                Count = g.Count()
            }
            );

        // Nothing runs against the database until this call executes the grouped query.
        return await _repository.ExecuteQueryAsync(groupedQuery);
    }
}
